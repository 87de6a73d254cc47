namespace PayPalSoapApi {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class SetMobileCheckoutReq : object, System.ComponentModel.INotifyPropertyChanged {

        private SetMobileCheckoutRequestType setMobileCheckoutRequestField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public SetMobileCheckoutRequestType SetMobileCheckoutRequest {
            get {
                return this.setMobileCheckoutRequestField;
            }
            set {
                this.setMobileCheckoutRequestField = value;
                this.RaisePropertyChanged("SetMobileCheckoutRequest");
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
