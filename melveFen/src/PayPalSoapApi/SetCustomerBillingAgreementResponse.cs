namespace PayPalSoapApi {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SetCustomerBillingAgreementResponse {

        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;

        [System.ServiceModel.MessageBodyMemberAttribute(Name="SetCustomerBillingAgreementResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public SetCustomerBillingAgreementResponseType SetCustomerBillingAgreementResponse1;

        public SetCustomerBillingAgreementResponse() {
        }

        public SetCustomerBillingAgreementResponse(CustomSecurityHeaderType RequesterCredentials, SetCustomerBillingAgreementResponseType SetCustomerBillingAgreementResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.SetCustomerBillingAgreementResponse1 = SetCustomerBillingAgreementResponse1;
        }
    }
}
