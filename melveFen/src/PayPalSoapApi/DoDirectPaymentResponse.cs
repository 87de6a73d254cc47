using System.CodeDom.Compiler;
using System.ServiceModel;

namespace PayPalSoapApi
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class DoDirectPaymentResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DoDirectPaymentResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public DoDirectPaymentResponseType DoDirectPaymentResponse1;
        
        public DoDirectPaymentResponse() {
        }
        
        public DoDirectPaymentResponse(CustomSecurityHeaderType RequesterCredentials, DoDirectPaymentResponseType DoDirectPaymentResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.DoDirectPaymentResponse1 = DoDirectPaymentResponse1;
        }
    }
}
