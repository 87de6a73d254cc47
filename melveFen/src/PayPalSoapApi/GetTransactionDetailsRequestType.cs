namespace PayPalSoapApi {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class GetTransactionDetailsRequestType : AbstractRequestType {

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string TransactionID { get; set; }
    }
}
