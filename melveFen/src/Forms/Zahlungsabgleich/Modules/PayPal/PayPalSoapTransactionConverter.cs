/*
 * Turns PayPal SOAP search results, together with their detail responses, into reconciliation
 * transactions appended to a shared list. For each result, Add drops it when "tr_"-filtering is on
 * and matches, logs and skips it when its type or status is unmapped, throws
 * InvalidOperationException when the gross amount is missing, and otherwise adds the transaction.
 * For payments with a non-zero fee it also adds a separate fee entry. GetBuchungstyp and GetStatus
 * map the PayPal strings, and GetVerwendungszweck builds the purpose text.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using CYLATRO.Framework.Core.Tools.Logging;
using PayPalSoapApi;
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Logging;
using melveFen.Forms.Zahlungsabgleich.Resources;
using prireTec.BusinessLayer.Zahlungsabgleich;

namespace melveFen.Forms.Zahlungsabgleich.Modules.PayPal;

internal sealed class PayPalSoapTransactionConverter
{
	private readonly IZahlungsabgleichTransaktionList _transactions;

	private readonly bool _ignoreMollieTransactions;

	public PayPalSoapTransactionConverter(IZahlungsabgleichTransaktionList transactions, bool ignoreMollieTransactions)
	{
		_transactions = transactions;
		_ignoreMollieTransactions = ignoreMollieTransactions;
	}

	public void Add(PaymentTransactionSearchResultType paymentTransaction, GetTransactionDetailsResponseType transactionDetails, IZahlungsabgleichLogger logger)
	{
		// Filtering happens before any mapping, so a filtered result produces neither a main entry
		// nor a fee entry.
		if (_ignoreMollieTransactions && transactionDetails.IsMollieTransaction())
		{
			logger.Information("Transaktion " + paymentTransaction.TransactionID + " ignoriert: Mollie-Zahlung");
			return;
		}
		ZahlungsabgleichUmsatzBuchungstyp? buchungstyp = GetBuchungstyp(paymentTransaction);
		ZahlungsabgleichUmsatzstatus? status = GetStatus(paymentTransaction);
		// This text is used only for logging. When GrossAmount is null, a resource text replaces
		// the currency code.
		string text = paymentTransaction.GrossAmount?.currencyID.ToString() ?? ZahlungResources.PayPalClient_SearchTransactions_invalid_currency_code_received_;
		// Unmapped type or status is checked before the missing amount. For example, a Payment
		// with status "Pending" and no GrossAmount is only logged and does not throw.
		if (!buchungstyp.HasValue || !status.HasValue)
		{
			logger.Information(string.Format(ZahlungResources.PayPalClient_SearchTransactions_PayPal_Transaktion_ignoriert____0_____2_g___1_____3____4______5_____6_, paymentTransaction.TransactionID, text, paymentTransaction.Timestamp, paymentTransaction.Payer, paymentTransaction.PayerDisplayName, paymentTransaction.Type, paymentTransaction.Status));
		}
		else if (paymentTransaction.GrossAmount == null)
		{
			throw new InvalidOperationException(ZahlungResources.PayPalClient_SearchTransactions_Der_Bruttobetrag_und_die_dazugehörige_Währung_ist_nicht_vorhanden__Die_aktuelle_Anfrage_wird_nun_beendet_);
		}
		else
		{
			IZahlungsabgleichTransaktion transaction = _transactions.AddNew();
			FillTransaction(transaction, paymentTransaction, transactionDetails, buchungstyp.Value, status.Value);
			logger.Debug(string.Format(ZahlungResources.PayPalClient_SearchTransactions_Neue_PayPal_Transaktion____0_____2_g___1_____3____4______5_____6_, paymentTransaction.TransactionID, text, paymentTransaction.Timestamp, paymentTransaction.Payer, paymentTransaction.PayerDisplayName, paymentTransaction.Type, paymentTransaction.Status));
			ProcessFees(paymentTransaction, transactionDetails);
		}
	}

	/// <summary>
	/// The comparison ignores case. Payment and Invoice both map to Zahlung and Refund maps to
	/// Rückzahlung; any other type, including null, gives null, so Add skips the result.
	/// </summary>
	public ZahlungsabgleichUmsatzBuchungstyp? GetBuchungstyp(PaymentTransactionSearchResultType paymentTransaction)
	{
		if (string.Equals(paymentTransaction.Type, "Payment", StringComparison.OrdinalIgnoreCase))
		{
			return ZahlungsabgleichUmsatzBuchungstyp.Zahlung;
		}
		if (string.Equals(paymentTransaction.Type, "Invoice", StringComparison.OrdinalIgnoreCase))
		{
			return ZahlungsabgleichUmsatzBuchungstyp.Zahlung;
		}
		if (string.Equals(paymentTransaction.Type, "Refund", StringComparison.OrdinalIgnoreCase))
		{
			return ZahlungsabgleichUmsatzBuchungstyp.Rückzahlung;
		}
		return null;
	}

	/// <summary>
	/// The four accepted statuses all map to New. The null returned for any other status is what
	/// makes Add skip the result.
	/// </summary>
	public ZahlungsabgleichUmsatzstatus? GetStatus(PaymentTransactionSearchResultType paymentTransaction)
	{
		if (string.Equals(paymentTransaction.Status, "Completed", StringComparison.OrdinalIgnoreCase))
		{
			return ZahlungsabgleichUmsatzstatus.New;
		}
		if (string.Equals(paymentTransaction.Status, "Refunded", StringComparison.OrdinalIgnoreCase))
		{
			return ZahlungsabgleichUmsatzstatus.New;
		}
		if (string.Equals(paymentTransaction.Status, "Partially Refunded", StringComparison.OrdinalIgnoreCase))
		{
			return ZahlungsabgleichUmsatzstatus.New;
		}
		if (string.Equals(paymentTransaction.Status, "Paid", StringComparison.OrdinalIgnoreCase))
		{
			return ZahlungsabgleichUmsatzstatus.New;
		}
		return null;
	}

	private void FillTransaction(IZahlungsabgleichTransaktion transaction, PaymentTransactionSearchResultType paymentTransaction, GetTransactionDetailsResponseType transactionDetails, ZahlungsabgleichUmsatzBuchungstyp buchungstyp, ZahlungsabgleichUmsatzstatus status)
	{
		// The TryParse result is ignored, so an amount that cannot be parsed is stored as 0.
		// Because parsing uses the invariant culture with NumberStyles.Number, "1,234.50" becomes
		// 1234.50 whatever the machine's locale.
		decimal.TryParse(paymentTransaction.GrossAmount.Value, NumberStyles.Number, CultureInfo.InvariantCulture, out var result);
		transaction.Betrag = result;
		transaction.Buchungsdatum = paymentTransaction.Timestamp.ToLocalTime();
		transaction.Buchungstyp = buchungstyp;
		transaction.Konto = paymentTransaction.Payer;
		// Detail fields are read with null propagation. When details are missing, these fields
		// stay null while the search result still fills the rest.
		transaction.Kontozusatz = transactionDetails?.PaymentTransactionDetails?.PayerInfo?.PayerID;
		transaction.Name = paymentTransaction.PayerDisplayName;
		transaction.Referenz = NullIfEmpty(transactionDetails?.PaymentTransactionDetails?.PaymentItemInfo?.InvoiceID);
		transaction.ReferenzTransaktionId = NullIfEmpty(transactionDetails?.PaymentTransactionDetails?.PaymentInfo?.ParentTransactionID);
		transaction.Sichtbar = true;
		transaction.Status = status;
		transaction.StatusText = paymentTransaction.Status;
		transaction.TransaktionId = paymentTransaction.TransactionID;
		transaction.Verwendungszweck = GetVerwendungszweck(transactionDetails);
		// GrossAmount cannot be null here, because Add throws before calling this method when it
		// is missing.
		transaction.Waehrung = paymentTransaction.GrossAmount.currencyID.ToString();
		transaction.Zusatzinformationen = paymentTransaction.Type + " " + paymentTransaction.Status;
	}

	/// <summary>
	/// Fees are booked only for type Payment and only when the parsed fee is non-zero; a missing
	/// FeeAmount counts as zero.
	/// </summary>
	private void ProcessFees(PaymentTransactionSearchResultType paymentTransaction, GetTransactionDetailsResponseType transactionDetails)
	{
		decimal.TryParse(paymentTransaction.FeeAmount?.Value, NumberStyles.Number, CultureInfo.InvariantCulture, out var result);
		if (!string.Equals(paymentTransaction.Type, "Payment", StringComparison.OrdinalIgnoreCase) || result == decimal.Zero)
		{
			return;
		}
		IZahlungsabgleichTransaktion iZahlungsabgleichTransaktion = _transactions.AddNew();
		// The parsed fee is stored without a sign change; the Gebuehr type marks the entry as a
		// fee.
		iZahlungsabgleichTransaktion.Betrag = result;
		iZahlungsabgleichTransaktion.Buchungsdatum = paymentTransaction.Timestamp.ToLocalTime();
		iZahlungsabgleichTransaktion.Buchungstyp = ZahlungsabgleichUmsatzBuchungstyp.Gebuehr;
		iZahlungsabgleichTransaktion.Konto = paymentTransaction.Payer;
		iZahlungsabgleichTransaktion.Kontozusatz = transactionDetails?.PaymentTransactionDetails?.PayerInfo?.PayerID;
		iZahlungsabgleichTransaktion.Name = "PayPal";
		iZahlungsabgleichTransaktion.Referenz = NullIfEmpty(transactionDetails?.PaymentTransactionDetails?.PaymentItemInfo?.InvoiceID);
		// The fee points back to the payment's ID and gets that ID plus ":Fee" as its own ID. For
		// example, ABC123 gives ABC123:Fee, which keeps it apart from the payment entry.
		iZahlungsabgleichTransaktion.ReferenzTransaktionId = paymentTransaction.TransactionID;
		iZahlungsabgleichTransaktion.Sichtbar = true;
		iZahlungsabgleichTransaktion.Status = ZahlungsabgleichUmsatzstatus.New;
		iZahlungsabgleichTransaktion.StatusText = paymentTransaction.Status;
		iZahlungsabgleichTransaktion.TransaktionId = paymentTransaction.TransactionID + ":Fee";
		iZahlungsabgleichTransaktion.Verwendungszweck = GetVerwendungszweck(transactionDetails);
		// FeeAmount cannot be null here, because a null fee parses as zero and returns above.
		iZahlungsabgleichTransaktion.Waehrung = paymentTransaction.FeeAmount.currencyID.ToString();
		iZahlungsabgleichTransaktion.Zusatzinformationen = paymentTransaction.Type + " " + paymentTransaction.Status;
	}

	/// <summary>
	/// Whitespace-only text is treated as empty: "  " gives null, while "INV-1" is returned
	/// unchanged.
	/// </summary>
	private static string NullIfEmpty(string value)
	{
		if (!string.IsNullOrWhiteSpace(value))
		{
			return value;
		}
		return null;
	}

	/// <summary>
	/// Joins the non-blank fields with " - " in this order: invoice ID, Custom, memo, auction buyer
	/// ID, payer, then the distinct item numbers and the distinct item names, each group joined by
	/// spaces. For example, invoice "R-7" with memo "Danke" gives "R-7 - Danke".
	/// </summary>
	private static string GetVerwendungszweck(GetTransactionDetailsResponseType transactionDetails)
	{
		PaymentTransactionType paymentTransactionDetails = transactionDetails?.PaymentTransactionDetails;
		PaymentItemInfoType paymentItemInfo = paymentTransactionDetails?.PaymentItemInfo;
		StringBuilder stringBuilder = new StringBuilder();
		AppendIfNotEmpty(stringBuilder, paymentItemInfo?.InvoiceID);
		AppendIfNotEmpty(stringBuilder, paymentItemInfo?.Custom);
		AppendIfNotEmpty(stringBuilder, paymentItemInfo?.Memo);
		AppendIfNotEmpty(stringBuilder, paymentItemInfo?.Auction?.BuyerID);
		AppendIfNotEmpty(stringBuilder, paymentTransactionDetails?.PayerInfo?.Payer);
		// A null item array becomes empty, so Join returns "" and nothing is appended.
		AppendIfNotEmpty(stringBuilder, string.Join(" ", (paymentItemInfo?.PaymentItem ?? Array.Empty<PaymentItemType>()).Select((PaymentItemType item) => item.Number).Distinct()));
		AppendIfNotEmpty(stringBuilder, string.Join(" ", (paymentItemInfo?.PaymentItem ?? Array.Empty<PaymentItemType>()).Select((PaymentItemType item) => item.Name).Distinct()));
		string text = stringBuilder.ToString();
		// Text is cut to its first 1000 characters; a 1200-character text keeps characters 0 to
		// 999.
		if (text.Length >= 1000)
		{
			return text.Substring(0, 1000);
		}
		return text;
	}

	private static void AppendIfNotEmpty(StringBuilder sb, string entry)
	{
		if (!string.IsNullOrWhiteSpace(entry))
		{
			// The separator goes only between entries, never before the first one.
			if (sb.Length > 0)
			{
				sb.Append(" - ");
			}
			sb.Append(entry);
		}
	}
}
