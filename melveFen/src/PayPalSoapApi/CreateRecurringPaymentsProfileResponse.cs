namespace PayPalSoapApi
{
    using System.ServiceModel;
    using System.CodeDom.Compiler;
    using System.Diagnostics;

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [MessageContractAttribute(IsWrapped=false)]
    public class CreateRecurringPaymentsProfileResponse {
        [MessageHeader(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [MessageBodyMember(Name="CreateRecurringPaymentsProfileResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public CreateRecurringPaymentsProfileResponseType CreateRecurringPaymentsProfileResponse1;
        
        public CreateRecurringPaymentsProfileResponse() {
        }
        
        public CreateRecurringPaymentsProfileResponse(CustomSecurityHeaderType RequesterCredentials, CreateRecurringPaymentsProfileResponseType CreateRecurringPaymentsProfileResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.CreateRecurringPaymentsProfileResponse1 = CreateRecurringPaymentsProfileResponse1;
        }
    }
}
