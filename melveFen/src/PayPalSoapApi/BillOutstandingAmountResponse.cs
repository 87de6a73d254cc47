namespace PayPalSoapApi
{
    using System.ServiceModel;
    using System.CodeDom.Compiler;
    using System.Diagnostics;

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [MessageContractAttribute(IsWrapped=false)]
    public class BillOutstandingAmountResponse {
        [MessageHeader(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [MessageBodyMember(Name="BillOutstandingAmountResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public BillOutstandingAmountResponseType BillOutstandingAmountResponse1;
        
        public BillOutstandingAmountResponse() {
        }
        
        public BillOutstandingAmountResponse(CustomSecurityHeaderType RequesterCredentials, BillOutstandingAmountResponseType BillOutstandingAmountResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.BillOutstandingAmountResponse1 = BillOutstandingAmountResponse1;
        }
    }
}
