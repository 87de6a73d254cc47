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
    public class ExternalRememberMeOptOutReq : object, INotifyPropertyChanged {
        
        private ExternalRememberMeOptOutRequestType externalRememberMeOptOutRequestField;
        
        [XmlElement(Order=0)]
        public ExternalRememberMeOptOutRequestType ExternalRememberMeOptOutRequest
        {
            get
            {
                return this.externalRememberMeOptOutRequestField;
            }
            set
            {
                this.externalRememberMeOptOutRequestField = value;
                this.RaisePropertyChanged("ExternalRememberMeOptOutRequest");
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
    public class ExternalRememberMeOptOutRequest {
        [MessageHeader(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [MessageBodyMember(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public ExternalRememberMeOptOutReq ExternalRememberMeOptOutReq;
        
        public ExternalRememberMeOptOutRequest() {
        }
        
        public ExternalRememberMeOptOutRequest(CustomSecurityHeaderType RequesterCredentials, ExternalRememberMeOptOutReq ExternalRememberMeOptOutReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.ExternalRememberMeOptOutReq = ExternalRememberMeOptOutReq;
        }
    }
}
