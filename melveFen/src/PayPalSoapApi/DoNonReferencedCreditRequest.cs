namespace PayPalSoapApi
{
    using System.ServiceModel;
    using System.CodeDom.Compiler;
    using System.Diagnostics;

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [MessageContractAttribute(IsWrapped=false)]
    public class DoNonReferencedCreditRequest {
        
        [MessageHeader(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [MessageBodyMember(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public DoNonReferencedCreditReq DoNonReferencedCreditReq;
        
        public DoNonReferencedCreditRequest() {
        }
        
        public DoNonReferencedCreditRequest(CustomSecurityHeaderType RequesterCredentials, DoNonReferencedCreditReq DoNonReferencedCreditReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.DoNonReferencedCreditReq = DoNonReferencedCreditReq;
        }
    }
}
