namespace PayPalSoapApi {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DoAuthorizationResponse {

        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;

        [System.ServiceModel.MessageBodyMemberAttribute(Name="DoAuthorizationResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public DoAuthorizationResponseType DoAuthorizationResponse1;

        public DoAuthorizationResponse() {
        }

        public DoAuthorizationResponse(CustomSecurityHeaderType RequesterCredentials, DoAuthorizationResponseType DoAuthorizationResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.DoAuthorizationResponse1 = DoAuthorizationResponse1;
        }
    }
}
