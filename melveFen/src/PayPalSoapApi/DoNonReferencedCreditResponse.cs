namespace PayPalSoapApi
{
    using System.ServiceModel;
    using System.CodeDom.Compiler;
    using System.Diagnostics;

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [MessageContractAttribute(IsWrapped=false)]
    public class DoNonReferencedCreditResponse {
        [MessageHeader(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [MessageBodyMember(Name="DoNonReferencedCreditResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public DoNonReferencedCreditResponseType DoNonReferencedCreditResponse1;
        
        public DoNonReferencedCreditResponse() {
        }
        
        public DoNonReferencedCreditResponse(CustomSecurityHeaderType RequesterCredentials, DoNonReferencedCreditResponseType DoNonReferencedCreditResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.DoNonReferencedCreditResponse1 = DoNonReferencedCreditResponse1;
        }
    }
}
