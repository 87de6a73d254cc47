namespace PayPalSoapApi {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class TransactionSearchRequestType : AbstractRequestType {

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public System.DateTime StartDate { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public System.DateTime EndDate { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EndDateSpecified { get; set; }
    }
}
