namespace PayPalSoapApi {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetMobileStatusResponse {

        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;

        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetMobileStatusResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public GetMobileStatusResponseType GetMobileStatusResponse1;

        public GetMobileStatusResponse() {
        }

        public GetMobileStatusResponse(CustomSecurityHeaderType RequesterCredentials, GetMobileStatusResponseType GetMobileStatusResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.GetMobileStatusResponse1 = GetMobileStatusResponse1;
        }
    }
}
