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
    public class ManageRecurringPaymentsProfileStatusReq : object, INotifyPropertyChanged {
        
        private ManageRecurringPaymentsProfileStatusRequestType manageRecurringPaymentsProfileStatusRequestField;
        
        [XmlElement(Order=0)]
        public ManageRecurringPaymentsProfileStatusRequestType ManageRecurringPaymentsProfileStatusRequest
        {
            get
            {
                return this.manageRecurringPaymentsProfileStatusRequestField;
            }
            set
            {
                this.manageRecurringPaymentsProfileStatusRequestField = value;
                this.RaisePropertyChanged("ManageRecurringPaymentsProfileStatusRequest");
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
    public class ManageRecurringPaymentsProfileStatusRequest {
        [MessageHeader(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [MessageBodyMember(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public ManageRecurringPaymentsProfileStatusReq ManageRecurringPaymentsProfileStatusReq;
        
        public ManageRecurringPaymentsProfileStatusRequest() {
        }
        
        public ManageRecurringPaymentsProfileStatusRequest(CustomSecurityHeaderType RequesterCredentials, ManageRecurringPaymentsProfileStatusReq ManageRecurringPaymentsProfileStatusReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.ManageRecurringPaymentsProfileStatusReq = ManageRecurringPaymentsProfileStatusReq;
        }
    }
}
