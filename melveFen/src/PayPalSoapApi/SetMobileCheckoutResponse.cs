namespace PayPalSoapApi {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SetMobileCheckoutResponse {

        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;

        [System.ServiceModel.MessageBodyMemberAttribute(Name="SetMobileCheckoutResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public SetMobileCheckoutResponseType SetMobileCheckoutResponse1;

        public SetMobileCheckoutResponse() {
        }

        public SetMobileCheckoutResponse(CustomSecurityHeaderType RequesterCredentials, SetMobileCheckoutResponseType SetMobileCheckoutResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.SetMobileCheckoutResponse1 = SetMobileCheckoutResponse1;
        }
    }
}
