namespace PayPalSoapApi {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class EnterBoardingResponse {

        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;

        [System.ServiceModel.MessageBodyMemberAttribute(Name="EnterBoardingResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public EnterBoardingResponseType EnterBoardingResponse1;

        public EnterBoardingResponse() {
        }

        public EnterBoardingResponse(CustomSecurityHeaderType RequesterCredentials, EnterBoardingResponseType EnterBoardingResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.EnterBoardingResponse1 = EnterBoardingResponse1;
        }
    }
}
