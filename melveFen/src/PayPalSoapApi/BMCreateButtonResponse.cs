namespace PayPalSoapApi {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class BMCreateButtonResponse {

        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;

        [System.ServiceModel.MessageBodyMemberAttribute(Name="BMCreateButtonResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public BMCreateButtonResponseType BMCreateButtonResponse1;

        public BMCreateButtonResponse() {
        }

        public BMCreateButtonResponse(CustomSecurityHeaderType RequesterCredentials, BMCreateButtonResponseType BMCreateButtonResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.BMCreateButtonResponse1 = BMCreateButtonResponse1;
        }
    }
}
