namespace PayPalSoapApi {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class BillAgreementUpdateResponse {

        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;

        [System.ServiceModel.MessageBodyMemberAttribute(Name="BillAgreementUpdateResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public BillAgreementUpdateResponseType BillAgreementUpdateResponse1;

        public BillAgreementUpdateResponse() {
        }

        public BillAgreementUpdateResponse(CustomSecurityHeaderType RequesterCredentials, BillAgreementUpdateResponseType BillAgreementUpdateResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.BillAgreementUpdateResponse1 = BillAgreementUpdateResponse1;
        }
    }
}
