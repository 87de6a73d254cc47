namespace PayPalSoapApi {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    public partial class PaymentItemInfoType {

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string InvoiceID { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Custom { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Memo { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public AuctionInfoType Auction { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("PaymentItem", Order=4)]
        public PaymentItemType[] PaymentItem { get; set; }
    }
}
