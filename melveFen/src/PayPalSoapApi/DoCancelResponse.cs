using System.CodeDom.Compiler;
using System.ServiceModel;

namespace PayPalSoapApi
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class DoCancelResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DoCancelResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public DoCancelResponseType DoCancelResponse1;
        
        public DoCancelResponse() {
        }
        
        public DoCancelResponse(CustomSecurityHeaderType RequesterCredentials, DoCancelResponseType DoCancelResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.DoCancelResponse1 = DoCancelResponse1;
        }
    }
}
