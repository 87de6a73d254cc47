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
    public class ReverseTransactionReq : object, INotifyPropertyChanged {
        
        private ReverseTransactionRequestType reverseTransactionRequestField;
        
        [XmlElement(Order=0)]
        public ReverseTransactionRequestType ReverseTransactionRequest
        {
            get
            {
                return this.reverseTransactionRequestField;
            }
            set
            {
                this.reverseTransactionRequestField = value;
                this.RaisePropertyChanged("ReverseTransactionRequest");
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
    public class ReverseTransactionRequest {
        [MessageHeader(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [MessageBodyMember(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public ReverseTransactionReq ReverseTransactionReq;
        
        public ReverseTransactionRequest() {
        }
        
        public ReverseTransactionRequest(CustomSecurityHeaderType RequesterCredentials, ReverseTransactionReq ReverseTransactionReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.ReverseTransactionReq = ReverseTransactionReq;
        }
    }
}
