namespace PayPalSoapApi {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    public partial class PayerInfoType {

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Payer { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string PayerID { get; set; }
    }
}
