namespace PayPalSoapApi
{
    using System.ServiceModel;
    using System.Xml.Serialization;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [XmlType(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public class GetRecurringPaymentsProfileDetailsReq : object, INotifyPropertyChanged {
        
        private GetRecurringPaymentsProfileDetailsRequestType getRecurringPaymentsProfileDetailsRequestField;
        
        [XmlElement(Order=0)]
        public GetRecurringPaymentsProfileDetailsRequestType GetRecurringPaymentsProfileDetailsRequest
        {
            get
            {
                return this.getRecurringPaymentsProfileDetailsRequestField;
            }
            set
            {
                this.getRecurringPaymentsProfileDetailsRequestField = value;
                this.RaisePropertyChanged("GetRecurringPaymentsProfileDetailsRequest");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [DebuggerStepThroughAttribute()]
    [MessageContractAttribute(IsWrapped=false)]
    public class GetRecurringPaymentsProfileDetailsRequest {
        
        [MessageHeader(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [MessageBodyMember(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public GetRecurringPaymentsProfileDetailsReq GetRecurringPaymentsProfileDetailsReq;
        
        public GetRecurringPaymentsProfileDetailsRequest() {
        }
        
        public GetRecurringPaymentsProfileDetailsRequest(CustomSecurityHeaderType RequesterCredentials, GetRecurringPaymentsProfileDetailsReq GetRecurringPaymentsProfileDetailsReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.GetRecurringPaymentsProfileDetailsReq = GetRecurringPaymentsProfileDetailsReq;
        }
    }
}
