namespace PayPalSoapApi {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DoCaptureRequest {

        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public DoCaptureReq DoCaptureReq;

        public DoCaptureRequest() {
        }

        public DoCaptureRequest(CustomSecurityHeaderType RequesterCredentials, DoCaptureReq DoCaptureReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.DoCaptureReq = DoCaptureReq;
        }
    }
}
