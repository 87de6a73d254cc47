namespace PayPalSoapApi {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdateAuthorizationResponse {

        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;

        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpdateAuthorizationResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public UpdateAuthorizationResponseType UpdateAuthorizationResponse1;

        public UpdateAuthorizationResponse() {
        }

        public UpdateAuthorizationResponse(CustomSecurityHeaderType RequesterCredentials, UpdateAuthorizationResponseType UpdateAuthorizationResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.UpdateAuthorizationResponse1 = UpdateAuthorizationResponse1;
        }
    }
}
