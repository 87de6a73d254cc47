namespace prireTec.classes.ConnectorClasses
{
    /// <summary>
    /// The bank or card data with which a shop order is paid.
    /// </summary>
    public class CustomerOrderPaymentInfo : BaseConnectorModel
    {
        public string BankName { get; set; }

        public string BankCode { get; set; }

        public string AccountNumber { get; set; }

        public string AccountHolder { get; set; }

        public string Iban { get; set; }

        public string Bic { get; set; }

        public string CreditCardNumber { get; set; }

        public string CreditCardExpiration { get; set; }

        public string CreditCardVerificationNumber { get; set; }

        public string CreditCardType { get; set; }
    }
}
