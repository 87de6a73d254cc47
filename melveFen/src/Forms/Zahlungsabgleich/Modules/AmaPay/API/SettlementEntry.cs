namespace melveFen.Forms.Zahlungsabgleich.Modules.AmaPay.API
{
    using System;
    using System.Globalization;
    using System.Text.RegularExpressions;

    /// <summary>
    /// One parsed line of a settlement report. All text fields are kept as given; the date and the
    /// five amounts are parsed in the constructor, and any unparsable one aborts the whole entry.
    /// </summary>
    public struct SettlementEntry
    {
        /// <summary>
        /// The transaction posted date
        /// </summary>
        private readonly DateTime transactionPostedDate;

        /// <summary>
        /// The settlement identifier
        /// </summary>
        private readonly string settlementId;

        /// <summary>
        /// The amazon transaction identifier
        /// </summary>
        private readonly string amazonTransactionId;

        /// <summary>
        /// The seller reference identifier
        /// </summary>
        private readonly string sellerReferenceId;

        /// <summary>
        /// The transaction type text
        /// </summary>
        private readonly string transactionTypeText;

        /// <summary>
        /// The amazon order reference identifier
        /// </summary>
        private readonly string amazonOrderReferenceId;

        /// <summary>
        /// The seller order identifier
        /// </summary>
        private readonly string sellerOrderId;

        /// <summary>
        /// The store name
        /// </summary>
        private readonly string storeName;

        /// <summary>
        /// The currency code
        /// </summary>
        private readonly string currencyCode;

        /// <summary>
        /// The transaction description
        /// </summary>
        private readonly string transactionDescription;

        /// <summary>
        /// The transaction amount
        /// </summary>
        private readonly decimal transactionAmount;

        /// <summary>
        /// The transaction percentage fee
        /// </summary>
        private readonly decimal transactionPercentageFee;

        /// <summary>
        /// The transaction fixed fee
        /// </summary>
        private readonly decimal transactionFixedFee;

        /// <summary>
        /// The total transaction fee
        /// </summary>
        private readonly decimal totalTransactionFee;

        /// <summary>
        /// The net transaction amount
        /// </summary>
        private readonly decimal netTransactionAmount;

        /// <summary>
        /// Initializes a new instance of the <see cref="SettlementEntry"/> struct.
        /// </summary>
        /// <param name="transactionPostedDate">The transaction posted date.</param>
        /// <param name="settlementId">The settlement identifier.</param>
        /// <param name="amazonTransactionId">The amazon transaction identifier.</param>
        /// <param name="sellerReferenceId">The seller reference identifier.</param>
        /// <param name="transactionType">Type of the transaction.</param>
        /// <param name="amazonOrderReferenceId">The amazon order reference identifier.</param>
        /// <param name="sellerOrderId">The seller order identifier.</param>
        /// <param name="storeName">Name of the store.</param>
        /// <param name="currencyCode">The currency code.</param>
        /// <param name="transactionDescription">The transaction description.</param>
        /// <param name="transactionAmount">The transaction amount.</param>
        /// <param name="transactionPercentageFee">The transaction percentage fee.</param>
        /// <param name="transactionFixedFee">The transaction fixed fee.</param>
        /// <param name="totalTransactionFee">The total transaction fee.</param>
        /// <param name="netTransactionAmount">The net transaction amount.</param>
        /// <param name="cultureInfo">The culture information.</param>
        /// <exception cref="InvalidSettlementEntryException">Ungültige Zahlung.</exception>
        public SettlementEntry(string transactionPostedDate, string settlementId, string amazonTransactionId, string sellerReferenceId, string transactionType, string amazonOrderReferenceId, string sellerOrderId, string storeName, string currencyCode, string transactionDescription, string transactionAmount, string transactionPercentageFee, string transactionFixedFee, string totalTransactionFee, string netTransactionAmount, CultureInfo cultureInfo)
        {
            try
            {
                // Parsed as an offset so the report's own zone is honoured, then turned into local
                // time; the result's DateTimeOffset-free DateTime carries no zone of its own.
                this.transactionPostedDate = DateTimeOffset.Parse(transactionPostedDate).ToLocalTime().DateTime;
            }
            catch (Exception e)
            {
                throw new InvalidSettlementEntryException("Ungültige Zahlung. Bitte wenden Sie sich an www.plugin-support.example", e);
            }

            // Text fields are stored unchecked; null or empty values are accepted.
            this.settlementId = settlementId;
            this.amazonTransactionId = amazonTransactionId;
            this.sellerReferenceId = sellerReferenceId;
            this.transactionTypeText = transactionType;
            this.amazonOrderReferenceId = amazonOrderReferenceId;
            this.sellerOrderId = sellerOrderId;
            this.storeName = storeName;
            this.currencyCode = currencyCode;
            this.transactionDescription = transactionDescription;

            try
            {
                // Amounts are parsed with the culture passed in, which the client sets to en-US,
                // so "1,234.56" gives 1234.56; a report with comma decimals would be read wrongly
                // or rejected.
                this.transactionAmount = decimal.Parse(transactionAmount, cultureInfo);
            }
            catch (Exception e)
            {
                throw new InvalidSettlementEntryException("Ungültiger Betrag. Bitte wenden Sie sich an www.plugin-support.example", e);
            }

            // Each amount has its own try block so the message names the field that failed.
            try
            {
                // Stored as given in the report; no check is made that it lies in any range.
                this.transactionPercentageFee = decimal.Parse(transactionPercentageFee, cultureInfo);
            }
            catch (Exception e)
            {
                throw new InvalidSettlementEntryException("Ungültige prozentuale Gebühr. Bitte wenden Sie sich an www.plugin-support.example", e);
            }

            try
            {
                this.transactionFixedFee = decimal.Parse(transactionFixedFee, cultureInfo);
            }
            catch (Exception e)
            {
                throw new InvalidSettlementEntryException("Ungültige Festgebühr. Bitte wenden Sie sich an www.plugin-support.example", e);
            }

            try
            {
                // Not checked against the percentage and fixed fee; the report's own total is
                // kept.
                this.totalTransactionFee = decimal.Parse(totalTransactionFee, cultureInfo);
            }
            catch (Exception e)
            {
                throw new InvalidSettlementEntryException("Ungültige Gesamtverkaufsgebühr. Bitte wenden Sie sich an www.plugin-support.example", e);
            }

            try
            {
                // Kept as reported, not derived from the amount and the total fee.
                this.netTransactionAmount = decimal.Parse(netTransactionAmount, cultureInfo);
            }
            catch (Exception e)
            {
                throw new InvalidSettlementEntryException("Ungültiger Nettobetrag. Bitte wenden Sie sich an www.plugin-support.example", e);
            }
        }

        /// <summary>
        /// Gets the transaction posted date.
        /// </summary>
        public DateTime TransactionPostedDate
        {
            get
            {
                return this.transactionPostedDate;
            }
        }

        /// <summary>
        /// Gets the settlement identifier.
        /// </summary>
        public string SettlementId
        {
            get
            {
                return this.settlementId;
            }
        }

        /// <summary>
        /// Gets the amazon transaction identifier.
        /// </summary>
        public string AmazonTransactionId
        {
            get
            {
                return this.amazonTransactionId;
            }
        }

        /// <summary>
        /// Gets the seller reference identifier.
        /// </summary>
        public string SellerReferenceId
        {
            get
            {
                return this.sellerReferenceId;
            }
        }

        /// <summary>
        /// Gets the transaction type text.
        /// </summary>
        public string TransactionTypeText
        {
            get
            {
                return this.transactionTypeText;
            }
        }

        /// <summary>
        /// Gets the amazon order reference identifier.
        /// </summary>
        public string AmazonOrderReferenceId
        {
            get
            {
                return this.amazonOrderReferenceId;
            }
        }

        /// <summary>
        /// Gets the seller order identifier.
        /// </summary>
        public string SellerOrderId
        {
            get
            {
                return this.sellerOrderId;
            }
        }

        /// <summary>
        /// Gets the name of the store.
        /// </summary>
        public string StoreName
        {
            get
            {
                return this.storeName;
            }
        }

        /// <summary>
        /// Gets the currency code.
        /// </summary>
        public string CurrencyCode
        {
            get
            {
                return this.currencyCode;
            }
        }

        /// <summary>
        /// Gets the transaction description.
        /// </summary>
        public string TransactionDescription
        {
            get
            {
                return this.transactionDescription;
            }
        }

        /// <summary>
        /// Gets the transaction amount.
        /// </summary>
        public decimal TransactionAmount
        {
            get
            {
                return this.transactionAmount;
            }
        }

        /// <summary>
        /// Gets the transaction percentage fee.
        /// </summary>
        public decimal TransactionPercentageFee
        {
            get
            {
                return this.transactionPercentageFee;
            }
        }

        /// <summary>
        /// Gets the transaction fixed fee.
        /// </summary>
        public decimal TransactionFixedFee
        {
            get
            {
                return this.transactionFixedFee;
            }
        }

        /// <summary>
        /// Gets the total transaction fee.
        /// </summary>
        public decimal TotalTransactionFee
        {
            get
            {
                return this.totalTransactionFee;
            }
        }

        /// <summary>
        /// Gets the net transaction amount.
        /// </summary>
        public decimal NetTransactionAmount
        {
            get
            {
                return this.netTransactionAmount;
            }
        }

        /// <summary>
        /// Gets the type of the transaction.
        /// </summary>
        public SettlementEntryTransactionType TransactionType
        {
            get
            {
                // Type text is matched ignoring case, so "Capture" and "CAPTURE" both count as a
                // capture.
                if (string.Equals("capture", this.TransactionTypeText, StringComparison.OrdinalIgnoreCase))
                {
                    return SettlementEntryTransactionType.Capture;
                }
                if (string.Equals("refund", this.TransactionTypeText, StringComparison.OrdinalIgnoreCase))
                {
                    return SettlementEntryTransactionType.Refund;
                }

                // Any other text, as well as null or empty text, gives Unknown rather than an
                // error.
                return SettlementEntryTransactionType.Unknown;
            }
        }
    }
}
