using System.CodeDom.Compiler;
using System.ServiceModel;

namespace PayPalSoapApi
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ExecuteCheckoutOperationsResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ExecuteCheckoutOperationsResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public ExecuteCheckoutOperationsResponseType ExecuteCheckoutOperationsResponse1;
        
        public ExecuteCheckoutOperationsResponse() {
        }
        
        public ExecuteCheckoutOperationsResponse(CustomSecurityHeaderType RequesterCredentials, ExecuteCheckoutOperationsResponseType ExecuteCheckoutOperationsResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.ExecuteCheckoutOperationsResponse1 = ExecuteCheckoutOperationsResponse1;
        }
    }
}
