namespace PayPalSoapApi {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class BMSetInventoryResponse {

        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;

        [System.ServiceModel.MessageBodyMemberAttribute(Name="BMSetInventoryResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public BMSetInventoryResponseType BMSetInventoryResponse1;

        public BMSetInventoryResponse() {
        }

        public BMSetInventoryResponse(CustomSecurityHeaderType RequesterCredentials, BMSetInventoryResponseType BMSetInventoryResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.BMSetInventoryResponse1 = BMSetInventoryResponse1;
        }
    }
}
