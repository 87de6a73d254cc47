/*
 * Carries the core facts of a single transaction: identifiers, event code, dates, money amounts,
 * status and free-text fields. Newtonsoft.Json creates it through the marked constructor, and it
 * is immutable afterwards. TransactionDetail holds it under transaction_info.
 */
namespace melveFen.Forms.Zahlungsabgleich.Modules.PayPal.Client
{
    using System;
    using Newtonsoft.Json;

    /// <summary>
    /// Th transaction info object.
    /// </summary>
    public class TransactionInfo
    {
        /// <summary>
        /// Parameters are bound by their JsonProperty names, not by their position. Renaming a
        /// parameter leaves the mapping intact, but changing a name string stops that field from
        /// being filled.
        /// </summary>
        [JsonConstructor]
        public TransactionInfo(
            [JsonProperty("paypal_account_id")] string paypalAccountId,
            [JsonProperty("paypal_reference_id")] string paypalReferenceId,
            [JsonProperty("paypal_reference_id_type")] string paypalReferenceIdType,
            [JsonProperty("transaction_id")] string transactionId,
            [JsonProperty("transaction_event_code")] string transactionEventCode,
            [JsonProperty("transaction_initiation_date")] DateTime transactionInitiationDate,
            [JsonProperty("transaction_updated_date")] DateTime transactionUpdatedDate,
            [JsonProperty("transaction_amount")] Amount transactionAmount,
            [JsonProperty("fee_amount")] Amount feeAmount,
            [JsonProperty("insurance_amount")] Amount insuranceAmount,
            [JsonProperty("shipping_amount")] Amount shippingAmount,
            [JsonProperty("shipping_discount_amount")] Amount shippingDiscountAmount,
            [JsonProperty("transaction_status")] string transactionStatus,
            [JsonProperty("transaction_subject")] string transactionSubject,
            [JsonProperty("transaction_note")] string transactionNote,
            [JsonProperty("invoice_id")] string invoiceId,
            [JsonProperty("custom_field")] string customField,
            [JsonProperty("protection_eligibility")] string protectionEligibility)
        {
            this.PaypalAccountId = paypalAccountId;
            this.PaypalReferenceId = paypalReferenceId;
            this.PaypalReferenceIdType = paypalReferenceIdType;
            this.TransactionId = transactionId;
            this.TransactionEventCode = transactionEventCode;
            // DateTime is a value type, so a missing date arrives as DateTime.MinValue rather than
            // null. Compare against that value to tell whether a date was sent.
            this.TransactionInitiationDate = transactionInitiationDate;
            this.TransactionUpdatedDate = transactionUpdatedDate;
            // Each Amount is stored exactly as received, with no totals or conversions worked out
            // here. An amount the JSON omits keeps its type's default value.
            this.TransactionAmount = transactionAmount;
            this.FeeAmount = feeAmount;
            this.InsuranceAmount = insuranceAmount;
            this.ShippingAmount = shippingAmount;
            this.ShippingDiscountAmount = shippingDiscountAmount;
            // The status, subject, note, invoice and custom fields are plain strings with no
            // parsing or checks here. Any that the JSON omits stay null.
            this.TransactionStatus = transactionStatus;
            this.TransactionSubject = transactionSubject;
            this.TransactionNote = transactionNote;
            this.InvoiceId = invoiceId;
            this.CustomField = customField;
            this.ProtectionEligibility = protectionEligibility;
        }

        /// <summary>
        /// The property attributes match the constructor's names, so serializing this object yields
        /// the same snake_case keys it was read from.
        /// </summary>
        [JsonProperty("paypal_account_id")]
        public string PaypalAccountId { get; }

        [JsonProperty("paypal_reference_id")]
        public string PaypalReferenceId { get; }

        [JsonProperty("paypal_reference_id_type")]
        public string PaypalReferenceIdType { get; }

        [JsonProperty("transaction_id")]
        public string TransactionId { get; }

        [JsonProperty("transaction_event_code")]
        public string TransactionEventCode { get; }

        /// <summary>
        /// Holds whatever the deserializer produced for this key. A missing value shows up as
        /// DateTime.MinValue, not as an error.
        /// </summary>
        [JsonProperty("transaction_initiation_date")]
        public DateTime TransactionInitiationDate { get; }

        [JsonProperty("transaction_updated_date")]
        public DateTime TransactionUpdatedDate { get; }

        [JsonProperty("transaction_amount")]
        public Amount TransactionAmount { get; }

        [JsonProperty("fee_amount")]
        public Amount FeeAmount { get; }

        [JsonProperty("insurance_amount")]
        public Amount InsuranceAmount { get; }

        [JsonProperty("shipping_amount")]
        public Amount ShippingAmount { get; }

        [JsonProperty("shipping_discount_amount")]
        public Amount ShippingDiscountAmount { get; }

        [JsonProperty("transaction_status")]
        public string TransactionStatus { get; }

        [JsonProperty("transaction_subject")]
        public string TransactionSubject { get; }

        [JsonProperty("transaction_note")]
        public string TransactionNote { get; }

        [JsonProperty("invoice_id")]
        public string InvoiceId { get; }

        [JsonProperty("custom_field")]
        public string CustomField { get; }

        [JsonProperty("protection_eligibility")]
        public string ProtectionEligibility { get; }
    }
}
