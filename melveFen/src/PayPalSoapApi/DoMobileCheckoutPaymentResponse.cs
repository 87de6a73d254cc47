namespace PayPalSoapApi {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DoMobileCheckoutPaymentResponse {

        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;

        [System.ServiceModel.MessageBodyMemberAttribute(Name="DoMobileCheckoutPaymentResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public DoMobileCheckoutPaymentResponseType DoMobileCheckoutPaymentResponse1;

        public DoMobileCheckoutPaymentResponse() {
        }

        public DoMobileCheckoutPaymentResponse(CustomSecurityHeaderType RequesterCredentials, DoMobileCheckoutPaymentResponseType DoMobileCheckoutPaymentResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.DoMobileCheckoutPaymentResponse1 = DoMobileCheckoutPaymentResponse1;
        }
    }
}
