namespace PayPalSoapApi
{
    using System.ServiceModel;
    using System.CodeDom.Compiler;
    using System.Diagnostics;

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [MessageContractAttribute(IsWrapped=false)]
    public class GetRecurringPaymentsProfileDetailsResponse {
        [MessageHeader(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [MessageBodyMember(Name="GetRecurringPaymentsProfileDetailsResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public GetRecurringPaymentsProfileDetailsResponseType GetRecurringPaymentsProfileDetailsResponse1;
        
        public GetRecurringPaymentsProfileDetailsResponse() {
        }
        
        public GetRecurringPaymentsProfileDetailsResponse(CustomSecurityHeaderType RequesterCredentials, GetRecurringPaymentsProfileDetailsResponseType GetRecurringPaymentsProfileDetailsResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.GetRecurringPaymentsProfileDetailsResponse1 = GetRecurringPaymentsProfileDetailsResponse1;
        }
    }
}
