namespace PayPalSoapApi {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class BMGetInventoryResponse {

        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;

        [System.ServiceModel.MessageBodyMemberAttribute(Name="BMGetInventoryResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public BMGetInventoryResponseType BMGetInventoryResponse1;

        public BMGetInventoryResponse() {
        }

        public BMGetInventoryResponse(CustomSecurityHeaderType RequesterCredentials, BMGetInventoryResponseType BMGetInventoryResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.BMGetInventoryResponse1 = BMGetInventoryResponse1;
        }
    }
}
