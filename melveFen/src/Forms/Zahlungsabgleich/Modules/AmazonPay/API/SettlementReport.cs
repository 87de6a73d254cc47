/*
 * Represents one settlement report row, built from its text fields. The constructor stores
 * identifiers and descriptions unchanged and parses the posted date and five amounts. A parse
 * failure is rethrown as InvalidSettlementEntryException, which names the field and keeps the
 * original error as inner exception. TransactionType maps the raw type text to an enum.
 */
using System;
using System.Globalization;
using System.Runtime.Serialization;

namespace melveFen.Forms.Zahlungsabgleich.Modules.AmazonPay.API
{
	public sealed class InvalidSettlementEntryException : Exception
	{
		public InvalidSettlementEntryException(String message, Exception innerException) : base(message, innerException)
		{ }
	}

	/// <summary>
	/// Immutable: every property is get-only and is set once in the constructor.
	/// </summary>
	public struct SettlementEntry
	{
		public SettlementEntry(string
			transactionPostedDate, string
			settlementId, string amazonTransactionId,
			string
			sellerReferenceId, string
			transactionType, string
			amazonOrderReferenceId,
			string sellerOrderId,
			string storeName,
			string currencyCode,
			string transactionDescription,
			string
			transactionAmount, string transactionPercentageFee,
			string transactionFixedFee,
			string totalTransactionFee,
			string netTransactionAmount,
			CultureInfo cultureInfo)
		{
			try
			{
				// The supplied culture is not used here, so the date is parsed with the current
				// culture. An offset such as +00:00 is converted to the machine's local time, and
				// the resulting DateTime keeps no offset.
				TransactionPostedDate = DateTimeOffset.Parse(transactionPostedDate).ToLocalTime().DateTime;
			}
			catch (Exception e)
			{
				throw new InvalidSettlementEntryException("Invalid value in transaction posted date", e);
			}
			SettlementId = settlementId;
			AmazonTransactionId = amazonTransactionId;
			SellerReferenceId = sellerReferenceId;
			TransactionTypeText = transactionType;
			AmazonOrderReferenceId = amazonOrderReferenceId;
			SellerOrderId = sellerOrderId;
			StoreName = storeName;
			CurrencyCode = currencyCode;
			TransactionDescription = transactionDescription;
			try
			{
				// Each amount uses the supplied culture. With en-US, "1,234.50" becomes 1234.50. A
				// null, empty or malformed string throws, and the error is wrapped with the name
				// of the field.
				TransactionAmount = Decimal.Parse(transactionAmount, cultureInfo);
			}
			catch (Exception e)
			{
				throw new InvalidSettlementEntryException("Invalid value in transaction amount", e);
			}
			try
			{
				TransactionPercentageFee = Decimal.Parse(transactionPercentageFee, cultureInfo);
			}
			catch (Exception e)
			{
				throw new InvalidSettlementEntryException("Invalid value in transaction percentage fee", e);
			}
			try
			{
				TransactionFixedFee = Decimal.Parse(transactionFixedFee, cultureInfo);
			}
			catch (Exception e)
			{
				throw new InvalidSettlementEntryException("Invalid value in transaction fixed fee", e);
			}
			try
			{
				TotalTransactionFee = Decimal.Parse(totalTransactionFee, cultureInfo);
			}
			catch (Exception e)
			{
				throw new InvalidSettlementEntryException("Invalid value in total transaction fee", e);
			}
			try
			{
				NetTransactionAmount = Decimal.Parse(netTransactionAmount, cultureInfo);
			}
			catch (Exception e)
			{
				throw new InvalidSettlementEntryException("Invalid value in net transaction amount", e);
			}
		}

		public DateTime TransactionPostedDate { get; }
		public String SettlementId { get; }
		public String AmazonTransactionId { get; }
		public String SellerReferenceId { get; }
		public String TransactionTypeText { get; }
		public String AmazonOrderReferenceId { get; }
		public String SellerOrderId { get; }
		public String StoreName { get; }
		public String CurrencyCode { get; }
		public String TransactionDescription { get; }
		public Decimal TransactionAmount { get; }
		public Decimal TransactionPercentageFee { get; }
		public Decimal TransactionFixedFee { get; }
		public Decimal TotalTransactionFee { get; }
		public Decimal NetTransactionAmount { get; }

		/// <summary>
		/// Comparison ignores case, so "capture" gives Capture. Null or any other text gives
		/// Unknown.
		/// </summary>
		public SettlementEntryTransactionType TransactionType
		{
			get
			{
				if (String.Equals("Capture", TransactionTypeText, StringComparison.OrdinalIgnoreCase))
				{
					return SettlementEntryTransactionType.Capture;
				}
				if (String.Equals("Refund", TransactionTypeText, StringComparison.OrdinalIgnoreCase))
				{
					return SettlementEntryTransactionType.Refund;
				}
				return SettlementEntryTransactionType.Unknown;
			}
		}
	}
}
