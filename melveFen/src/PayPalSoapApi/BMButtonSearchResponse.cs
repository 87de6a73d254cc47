namespace PayPalSoapApi {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class BMButtonSearchResponse {

        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;

        [System.ServiceModel.MessageBodyMemberAttribute(Name="BMButtonSearchResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public BMButtonSearchResponseType BMButtonSearchResponse1;

        public BMButtonSearchResponse() {
        }

        public BMButtonSearchResponse(CustomSecurityHeaderType RequesterCredentials, BMButtonSearchResponseType BMButtonSearchResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.BMButtonSearchResponse1 = BMButtonSearchResponse1;
        }
    }
}
