namespace PayPalSoapApi {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetBillingAgreementCustomerDetailsResponse {

        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;

        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetBillingAgreementCustomerDetailsResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public GetBillingAgreementCustomerDetailsResponseType GetBillingAgreementCustomerDetailsResponse1;

        public GetBillingAgreementCustomerDetailsResponse() {
        }

        public GetBillingAgreementCustomerDetailsResponse(CustomSecurityHeaderType RequesterCredentials, GetBillingAgreementCustomerDetailsResponseType GetBillingAgreementCustomerDetailsResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.GetBillingAgreementCustomerDetailsResponse1 = GetBillingAgreementCustomerDetailsResponse1;
        }
    }
}
