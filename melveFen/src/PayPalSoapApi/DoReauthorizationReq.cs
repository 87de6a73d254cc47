namespace PayPalSoapApi {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class DoReauthorizationReq : object, System.ComponentModel.INotifyPropertyChanged {

        private DoReauthorizationRequestType doReauthorizationRequestField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public DoReauthorizationRequestType DoReauthorizationRequest {
            get {
                return this.doReauthorizationRequestField;
            }
            set {
                this.doReauthorizationRequestField = value;
                this.RaisePropertyChanged("DoReauthorizationRequest");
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
