namespace PayPalSoapApi {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class MassPayResponse {

        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;

        [System.ServiceModel.MessageBodyMemberAttribute(Name="MassPayResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public MassPayResponseType MassPayResponse1;

        public MassPayResponse() {
        }

        public MassPayResponse(CustomSecurityHeaderType RequesterCredentials, MassPayResponseType MassPayResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.MassPayResponse1 = MassPayResponse1;
        }
    }
}
