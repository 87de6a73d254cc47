namespace PayPalSoapApi {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class RefundTransactionRequestType : AbstractRequestType {

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string TransactionID { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public RefundType RefundType { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RefundTypeSpecified { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public BasicAmountType Amount { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string Memo { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string MsgSubID { get; set; }
    }
}
