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
    public class BillOutstandingAmountReq : object, INotifyPropertyChanged {
        
        private BillOutstandingAmountRequestType billOutstandingAmountRequestField;
        
        [XmlElement(Order=0)]
        public BillOutstandingAmountRequestType BillOutstandingAmountRequest
        {
            get
            {
                return this.billOutstandingAmountRequestField;
            }
            set
            {
                this.billOutstandingAmountRequestField = value;
                this.RaisePropertyChanged("BillOutstandingAmountRequest");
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
    public class BillOutstandingAmountRequest {
        
        [MessageHeader(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [MessageBodyMember(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public BillOutstandingAmountReq BillOutstandingAmountReq;
        
        public BillOutstandingAmountRequest() {
        }
        
        public BillOutstandingAmountRequest(CustomSecurityHeaderType RequesterCredentials, BillOutstandingAmountReq BillOutstandingAmountReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.BillOutstandingAmountReq = BillOutstandingAmountReq;
        }
    }
}
