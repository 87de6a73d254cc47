namespace PayPalSoapApi
{
    using System.ServiceModel;
    using System.CodeDom.Compiler;
    using System.Diagnostics;

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [MessageContractAttribute(IsWrapped=false)]
    public class ReverseTransactionResponse {
        [MessageHeader(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [MessageBodyMember(Name="ReverseTransactionResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public ReverseTransactionResponseType ReverseTransactionResponse1;
        
        public ReverseTransactionResponse() {
        }
        
        public ReverseTransactionResponse(CustomSecurityHeaderType RequesterCredentials, ReverseTransactionResponseType ReverseTransactionResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.ReverseTransactionResponse1 = ReverseTransactionResponse1;
        }
    }
}
