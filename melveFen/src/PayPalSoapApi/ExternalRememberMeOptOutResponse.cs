namespace PayPalSoapApi
{
    using System.ServiceModel;
    using System.CodeDom.Compiler;
    using System.Diagnostics;

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [MessageContractAttribute(IsWrapped=false)]
    public class ExternalRememberMeOptOutResponse {
        [MessageHeader(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [MessageBodyMember(Name="ExternalRememberMeOptOutResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public ExternalRememberMeOptOutResponseType ExternalRememberMeOptOutResponse1;
        
        public ExternalRememberMeOptOutResponse() {
        }
        
        public ExternalRememberMeOptOutResponse(CustomSecurityHeaderType RequesterCredentials, ExternalRememberMeOptOutResponseType ExternalRememberMeOptOutResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.ExternalRememberMeOptOutResponse1 = ExternalRememberMeOptOutResponse1;
        }
    }
}
