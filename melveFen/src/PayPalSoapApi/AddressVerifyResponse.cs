namespace PayPalSoapApi {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class AddressVerifyResponse {

        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;

        [System.ServiceModel.MessageBodyMemberAttribute(Name="AddressVerifyResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public AddressVerifyResponseType AddressVerifyResponse1;

        public AddressVerifyResponse() {
        }

        public AddressVerifyResponse(CustomSecurityHeaderType RequesterCredentials, AddressVerifyResponseType AddressVerifyResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.AddressVerifyResponse1 = AddressVerifyResponse1;
        }
    }
}
