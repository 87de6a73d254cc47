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
    public class UpdateRecurringPaymentsProfileReq : object, INotifyPropertyChanged {
        
        private UpdateRecurringPaymentsProfileRequestType updateRecurringPaymentsProfileRequestField;
        
        [XmlElement(Order=0)]
        public UpdateRecurringPaymentsProfileRequestType UpdateRecurringPaymentsProfileRequest
        {
            get
            {
                return this.updateRecurringPaymentsProfileRequestField;
            }
            set
            {
                this.updateRecurringPaymentsProfileRequestField = value;
                this.RaisePropertyChanged("UpdateRecurringPaymentsProfileRequest");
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
    public class UpdateRecurringPaymentsProfileRequest {
        
        [MessageHeader(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [MessageBodyMember(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public UpdateRecurringPaymentsProfileReq UpdateRecurringPaymentsProfileReq;
        
        public UpdateRecurringPaymentsProfileRequest() {
        }
        
        public UpdateRecurringPaymentsProfileRequest(CustomSecurityHeaderType RequesterCredentials, UpdateRecurringPaymentsProfileReq UpdateRecurringPaymentsProfileReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.UpdateRecurringPaymentsProfileReq = UpdateRecurringPaymentsProfileReq;
        }
    }
}
