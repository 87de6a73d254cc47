namespace PayPalSoapApi {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DoReferenceTransactionResponse {

        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;

        [System.ServiceModel.MessageBodyMemberAttribute(Name="DoReferenceTransactionResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public DoReferenceTransactionResponseType DoReferenceTransactionResponse1;

        public DoReferenceTransactionResponse() {
        }

        public DoReferenceTransactionResponse(CustomSecurityHeaderType RequesterCredentials, DoReferenceTransactionResponseType DoReferenceTransactionResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.DoReferenceTransactionResponse1 = DoReferenceTransactionResponse1;
        }
    }
}
