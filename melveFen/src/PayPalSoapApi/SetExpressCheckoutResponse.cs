using System.CodeDom.Compiler;
using System.ServiceModel;

namespace PayPalSoapApi
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class SetExpressCheckoutResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SetExpressCheckoutResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public SetExpressCheckoutResponseType SetExpressCheckoutResponse1;
        
        public SetExpressCheckoutResponse() {
        }
        
        public SetExpressCheckoutResponse(CustomSecurityHeaderType RequesterCredentials, SetExpressCheckoutResponseType SetExpressCheckoutResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.SetExpressCheckoutResponse1 = SetExpressCheckoutResponse1;
        }
    }
}
