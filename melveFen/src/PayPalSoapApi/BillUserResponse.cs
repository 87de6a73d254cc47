namespace PayPalSoapApi {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class BillUserResponse {

        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;

        [System.ServiceModel.MessageBodyMemberAttribute(Name="BillUserResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public BillUserResponseType BillUserResponse1;

        public BillUserResponse() {
        }

        public BillUserResponse(CustomSecurityHeaderType RequesterCredentials, BillUserResponseType BillUserResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.BillUserResponse1 = BillUserResponse1;
        }
    }
}
