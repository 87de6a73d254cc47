using System.CodeDom.Compiler;
using System.ServiceModel;

namespace PayPalSoapApi
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetIncentiveEvaluationResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetIncentiveEvaluationResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public GetIncentiveEvaluationResponseType GetIncentiveEvaluationResponse1;
        
        public GetIncentiveEvaluationResponse() {
        }
        
        public GetIncentiveEvaluationResponse(CustomSecurityHeaderType RequesterCredentials, GetIncentiveEvaluationResponseType GetIncentiveEvaluationResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.GetIncentiveEvaluationResponse1 = GetIncentiveEvaluationResponse1;
        }
    }
}
