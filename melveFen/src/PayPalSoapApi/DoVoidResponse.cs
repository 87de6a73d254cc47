namespace PayPalSoapApi {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DoVoidResponse {

        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;

        [System.ServiceModel.MessageBodyMemberAttribute(Name="DoVoidResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public DoVoidResponseType DoVoidResponse1;

        public DoVoidResponse() {
        }

        public DoVoidResponse(CustomSecurityHeaderType RequesterCredentials, DoVoidResponseType DoVoidResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.DoVoidResponse1 = DoVoidResponse1;
        }
    }
}
