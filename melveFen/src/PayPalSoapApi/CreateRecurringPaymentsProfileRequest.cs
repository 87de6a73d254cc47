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
    public class CreateRecurringPaymentsProfileReq : object, INotifyPropertyChanged {
        
        private CreateRecurringPaymentsProfileRequestType createRecurringPaymentsProfileRequestField;
        
        [XmlElement(Order=0)]
        public CreateRecurringPaymentsProfileRequestType CreateRecurringPaymentsProfileRequest
        {
            get
            {
                return this.createRecurringPaymentsProfileRequestField;
            }
            set
            {
                this.createRecurringPaymentsProfileRequestField = value;
                this.RaisePropertyChanged("CreateRecurringPaymentsProfileRequest");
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
    public class CreateRecurringPaymentsProfileRequest {
        
        [MessageHeader(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [MessageBodyMember(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public CreateRecurringPaymentsProfileReq CreateRecurringPaymentsProfileReq;
        
        public CreateRecurringPaymentsProfileRequest() {
        }
        
        public CreateRecurringPaymentsProfileRequest(CustomSecurityHeaderType RequesterCredentials, CreateRecurringPaymentsProfileReq CreateRecurringPaymentsProfileReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.CreateRecurringPaymentsProfileReq = CreateRecurringPaymentsProfileReq;
        }
    }
}
