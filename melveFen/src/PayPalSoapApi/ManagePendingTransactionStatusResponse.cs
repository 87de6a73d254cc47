using System.CodeDom.Compiler;
using System.ServiceModel;

namespace PayPalSoapApi
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ManagePendingTransactionStatusResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ManagePendingTransactionStatusResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public ManagePendingTransactionStatusResponseType ManagePendingTransactionStatusResponse1;
        
        public ManagePendingTransactionStatusResponse() {
        }
        
        public ManagePendingTransactionStatusResponse(CustomSecurityHeaderType RequesterCredentials, ManagePendingTransactionStatusResponseType ManagePendingTransactionStatusResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.ManagePendingTransactionStatusResponse1 = ManagePendingTransactionStatusResponse1;
        }
    }
}
