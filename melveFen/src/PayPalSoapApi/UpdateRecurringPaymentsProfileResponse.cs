namespace PayPalSoapApi
{
    using System.ServiceModel;
    using System.CodeDom.Compiler;
    using System.Diagnostics;

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [MessageContractAttribute(IsWrapped=false)]
    public class UpdateRecurringPaymentsProfileResponse {
        [MessageHeader(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [MessageBodyMember(Name="UpdateRecurringPaymentsProfileResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public UpdateRecurringPaymentsProfileResponseType UpdateRecurringPaymentsProfileResponse1;
        
        public UpdateRecurringPaymentsProfileResponse() {
        }
        
        public UpdateRecurringPaymentsProfileResponse(CustomSecurityHeaderType RequesterCredentials, UpdateRecurringPaymentsProfileResponseType UpdateRecurringPaymentsProfileResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.UpdateRecurringPaymentsProfileResponse1 = UpdateRecurringPaymentsProfileResponse1;
        }
    }
}
