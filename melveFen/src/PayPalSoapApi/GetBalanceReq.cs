namespace PayPalSoapApi {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class GetBalanceReq : object, System.ComponentModel.INotifyPropertyChanged {

        private GetBalanceRequestType getBalanceRequestField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public GetBalanceRequestType GetBalanceRequest {
            get {
                return this.getBalanceRequestField;
            }
            set {
                this.getBalanceRequestField = value;
                this.RaisePropertyChanged("GetBalanceRequest");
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
}
