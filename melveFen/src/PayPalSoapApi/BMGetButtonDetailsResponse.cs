namespace PayPalSoapApi {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class BMGetButtonDetailsResponse {

        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;

        [System.ServiceModel.MessageBodyMemberAttribute(Name="BMGetButtonDetailsResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public BMGetButtonDetailsResponseType BMGetButtonDetailsResponse1;

        public BMGetButtonDetailsResponse() {
        }

        public BMGetButtonDetailsResponse(CustomSecurityHeaderType RequesterCredentials, BMGetButtonDetailsResponseType BMGetButtonDetailsResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.BMGetButtonDetailsResponse1 = BMGetButtonDetailsResponse1;
        }
    }
}
