namespace PayPalSoapApi {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetBalanceResponse {

        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;

        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetBalanceResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public GetBalanceResponseType GetBalanceResponse1;

        public GetBalanceResponse() {
        }

        public GetBalanceResponse(CustomSecurityHeaderType RequesterCredentials, GetBalanceResponseType GetBalanceResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.GetBalanceResponse1 = GetBalanceResponse1;
        }
    }
}
