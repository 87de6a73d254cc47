namespace PayPalSoapApi {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetMobileStatusRequest {

        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public GetMobileStatusReq GetMobileStatusReq;

        public GetMobileStatusRequest() {
        }

        public GetMobileStatusRequest(CustomSecurityHeaderType RequesterCredentials, GetMobileStatusReq GetMobileStatusReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.GetMobileStatusReq = GetMobileStatusReq;
        }
    }
}
