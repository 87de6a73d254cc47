namespace PayPalSoapApi {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DoReauthorizationResponse {

        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;

        [System.ServiceModel.MessageBodyMemberAttribute(Name="DoReauthorizationResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public DoReauthorizationResponseType DoReauthorizationResponse1;

        public DoReauthorizationResponse() {
        }

        public DoReauthorizationResponse(CustomSecurityHeaderType RequesterCredentials, DoReauthorizationResponseType DoReauthorizationResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.DoReauthorizationResponse1 = DoReauthorizationResponse1;
        }
    }
}
