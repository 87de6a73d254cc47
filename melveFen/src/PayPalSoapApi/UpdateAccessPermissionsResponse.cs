using System.CodeDom.Compiler;
using System.ServiceModel;

namespace PayPalSoapApi
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class UpdateAccessPermissionsResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpdateAccessPermissionsResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public UpdateAccessPermissionsResponseType UpdateAccessPermissionsResponse1;
        
        public UpdateAccessPermissionsResponse() {
        }
        
        public UpdateAccessPermissionsResponse(CustomSecurityHeaderType RequesterCredentials, UpdateAccessPermissionsResponseType UpdateAccessPermissionsResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.UpdateAccessPermissionsResponse1 = UpdateAccessPermissionsResponse1;
        }
    }
}
