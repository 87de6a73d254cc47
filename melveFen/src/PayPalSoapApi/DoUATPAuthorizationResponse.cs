namespace PayPalSoapApi
{
    using System.ServiceModel;
    using System.CodeDom.Compiler;
    using System.Diagnostics;

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [MessageContractAttribute(IsWrapped=false)]
    public class DoUATPAuthorizationResponse {
        [MessageHeader(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [MessageBodyMember(Name="DoUATPAuthorizationResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public DoUATPAuthorizationResponseType DoUATPAuthorizationResponse1;
        
        public DoUATPAuthorizationResponse() {
        }
        
        public DoUATPAuthorizationResponse(CustomSecurityHeaderType RequesterCredentials, DoUATPAuthorizationResponseType DoUATPAuthorizationResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.DoUATPAuthorizationResponse1 = DoUATPAuthorizationResponse1;
        }
    }
}
