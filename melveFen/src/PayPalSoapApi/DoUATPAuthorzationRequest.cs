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
    public class DoUATPAuthorizationReq : object, INotifyPropertyChanged {
        
        private DoUATPAuthorizationRequestType doUATPAuthorizationRequestField;
        
        [XmlElement(Order=0)]
        public DoUATPAuthorizationRequestType DoUATPAuthorizationRequest
        {
            get
            {
                return this.doUATPAuthorizationRequestField;
            }
            set
            {
                this.doUATPAuthorizationRequestField = value;
                this.RaisePropertyChanged("DoUATPAuthorizationRequest");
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
    public class DoUATPAuthorizationRequest {
        
        [MessageHeader(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [MessageBodyMember(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public DoUATPAuthorizationReq DoUATPAuthorizationReq;
        
        public DoUATPAuthorizationRequest() {
        }
        
        public DoUATPAuthorizationRequest(CustomSecurityHeaderType RequesterCredentials, DoUATPAuthorizationReq DoUATPAuthorizationReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.DoUATPAuthorizationReq = DoUATPAuthorizationReq;
        }
    }
}
