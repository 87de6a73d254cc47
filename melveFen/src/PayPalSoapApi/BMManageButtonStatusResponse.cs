namespace PayPalSoapApi {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class BMManageButtonStatusResponse {

        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;

        [System.ServiceModel.MessageBodyMemberAttribute(Name="BMManageButtonStatusResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public BMManageButtonStatusResponseType BMManageButtonStatusResponse1;

        public BMManageButtonStatusResponse() {
        }

        public BMManageButtonStatusResponse(CustomSecurityHeaderType RequesterCredentials, BMManageButtonStatusResponseType BMManageButtonStatusResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.BMManageButtonStatusResponse1 = BMManageButtonStatusResponse1;
        }
    }
}
