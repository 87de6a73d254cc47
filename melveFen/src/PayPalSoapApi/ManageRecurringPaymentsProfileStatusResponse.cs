namespace PayPalSoapApi
{
    using System.ServiceModel;
    using System.CodeDom.Compiler;
    using System.Diagnostics;

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [MessageContractAttribute(IsWrapped=false)]
    public class ManageRecurringPaymentsProfileStatusResponse {
        [MessageHeader(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [MessageBodyMember(Name="ManageRecurringPaymentsProfileStatusResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public ManageRecurringPaymentsProfileStatusResponseType ManageRecurringPaymentsProfileStatusResponse1;
        
        public ManageRecurringPaymentsProfileStatusResponse() {
        }
        
        public ManageRecurringPaymentsProfileStatusResponse(CustomSecurityHeaderType RequesterCredentials, ManageRecurringPaymentsProfileStatusResponseType ManageRecurringPaymentsProfileStatusResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.ManageRecurringPaymentsProfileStatusResponse1 = ManageRecurringPaymentsProfileStatusResponse1;
        }
    }
}
