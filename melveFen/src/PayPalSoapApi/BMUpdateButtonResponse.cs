namespace PayPalSoapApi {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class BMUpdateButtonResponse {

        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;

        [System.ServiceModel.MessageBodyMemberAttribute(Name="BMUpdateButtonResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public BMUpdateButtonResponseType BMUpdateButtonResponse1;

        public BMUpdateButtonResponse() {
        }

        public BMUpdateButtonResponse(CustomSecurityHeaderType RequesterCredentials, BMUpdateButtonResponseType BMUpdateButtonResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.BMUpdateButtonResponse1 = BMUpdateButtonResponse1;
        }
    }
}
