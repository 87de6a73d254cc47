namespace PayPalSoapApi {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DoCaptureResponse {

        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;

        [System.ServiceModel.MessageBodyMemberAttribute(Name="DoCaptureResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public DoCaptureResponseType DoCaptureResponse1;

        public DoCaptureResponse() {
        }

        public DoCaptureResponse(CustomSecurityHeaderType RequesterCredentials, DoCaptureResponseType DoCaptureResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.DoCaptureResponse1 = DoCaptureResponse1;
        }
    }
}
