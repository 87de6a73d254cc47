namespace PayPalSoapApi {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    public partial class PaymentTransactionSearchResultType {

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public System.DateTime Timestamp { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Type { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Payer { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string PayerDisplayName { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string TransactionID { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string Status { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public BasicAmountType GrossAmount { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public BasicAmountType FeeAmount { get; set; }
    }
}
