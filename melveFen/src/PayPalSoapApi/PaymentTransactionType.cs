namespace PayPalSoapApi {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    public partial class PaymentTransactionType {

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public PayerInfoType PayerInfo { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public PaymentInfoType PaymentInfo { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public PaymentItemInfoType PaymentItemInfo { get; set; }
    }
}
