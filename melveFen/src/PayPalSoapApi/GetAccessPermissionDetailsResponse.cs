using System.CodeDom.Compiler;
using System.ServiceModel;

namespace PayPalSoapApi
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetAccessPermissionDetailsResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetAccessPermissionDetailsResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public GetAccessPermissionDetailsResponseType GetAccessPermissionDetailsResponse1;
        
        public GetAccessPermissionDetailsResponse() {
        }
        
        public GetAccessPermissionDetailsResponse(CustomSecurityHeaderType RequesterCredentials, GetAccessPermissionDetailsResponseType GetAccessPermissionDetailsResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.GetAccessPermissionDetailsResponse1 = GetAccessPermissionDetailsResponse1;
        }
    }
}
