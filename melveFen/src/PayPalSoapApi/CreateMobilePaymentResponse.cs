namespace PayPalSoapApi {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CreateMobilePaymentResponse {

        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;

        [System.ServiceModel.MessageBodyMemberAttribute(Name="CreateMobilePaymentResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public CreateMobilePaymentResponseType CreateMobilePaymentResponse1;

        public CreateMobilePaymentResponse() {
        }

        public CreateMobilePaymentResponse(CustomSecurityHeaderType RequesterCredentials, CreateMobilePaymentResponseType CreateMobilePaymentResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.CreateMobilePaymentResponse1 = CreateMobilePaymentResponse1;
        }
    }
}
