namespace PayPalSoapApi {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    public partial class ErrorType {

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string ShortMessage { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string LongMessage { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string ErrorCode { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public SeverityCodeType SeverityCode { get; set; }
    }
}
