namespace PayPalSoapApi {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetBoardingDetailsResponse {

        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;

        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetBoardingDetailsResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public GetBoardingDetailsResponseType GetBoardingDetailsResponse1;

        public GetBoardingDetailsResponse() {
        }

        public GetBoardingDetailsResponse(CustomSecurityHeaderType RequesterCredentials, GetBoardingDetailsResponseType GetBoardingDetailsResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.GetBoardingDetailsResponse1 = GetBoardingDetailsResponse1;
        }
    }
}
