namespace PayPalSoapApi {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class TransactionSearchResponse {

        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;

        [System.ServiceModel.MessageBodyMemberAttribute(Name="TransactionSearchResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public TransactionSearchResponseType TransactionSearchResponse1;

        public TransactionSearchResponse() {
        }

        public TransactionSearchResponse(CustomSecurityHeaderType RequesterCredentials, TransactionSearchResponseType TransactionSearchResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.TransactionSearchResponse1 = TransactionSearchResponse1;
        }
    }
}
