namespace PayPalSoapApi {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:apis:eBLBaseComponents")]
    public partial class UserIdPasswordType {

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Username { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Password { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Signature { get; set; }
    }
}
