using System.CodeDom.Compiler;
using System.ServiceModel;

namespace PayPalSoapApi
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class UpdateAccessPermissionsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public UpdateAccessPermissionsReq UpdateAccessPermissionsReq;
        
        public UpdateAccessPermissionsRequest() {
        }
        
        public UpdateAccessPermissionsRequest(CustomSecurityHeaderType RequesterCredentials, UpdateAccessPermissionsReq UpdateAccessPermissionsReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.UpdateAccessPermissionsReq = UpdateAccessPermissionsReq;
        }
    }
}
