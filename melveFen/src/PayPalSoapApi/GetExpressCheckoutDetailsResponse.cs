using System.CodeDom.Compiler;
using System.ServiceModel;

namespace PayPalSoapApi
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetExpressCheckoutDetailsResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetExpressCheckoutDetailsResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public GetExpressCheckoutDetailsResponseType GetExpressCheckoutDetailsResponse1;
        
        public GetExpressCheckoutDetailsResponse() {
        }
        
        public GetExpressCheckoutDetailsResponse(CustomSecurityHeaderType RequesterCredentials, GetExpressCheckoutDetailsResponseType GetExpressCheckoutDetailsResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.GetExpressCheckoutDetailsResponse1 = GetExpressCheckoutDetailsResponse1;
        }
    }
}
