namespace PayPalSoapApi {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CreateBillingAgreementResponse {

        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;

        [System.ServiceModel.MessageBodyMemberAttribute(Name="CreateBillingAgreementResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public CreateBillingAgreementResponseType CreateBillingAgreementResponse1;

        public CreateBillingAgreementResponse() {
        }

        public CreateBillingAgreementResponse(CustomSecurityHeaderType RequesterCredentials, CreateBillingAgreementResponseType CreateBillingAgreementResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.CreateBillingAgreementResponse1 = CreateBillingAgreementResponse1;
        }
    }
}
