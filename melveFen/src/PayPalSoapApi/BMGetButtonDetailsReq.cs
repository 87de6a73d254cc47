namespace PayPalSoapApi {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class BMGetButtonDetailsReq : object, System.ComponentModel.INotifyPropertyChanged {

        private BMGetButtonDetailsRequestType bMGetButtonDetailsRequestField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public BMGetButtonDetailsRequestType BMGetButtonDetailsRequest {
            get {
                return this.bMGetButtonDetailsRequestField;
            }
            set {
                this.bMGetButtonDetailsRequestField = value;
                this.RaisePropertyChanged("BMGetButtonDetailsRequest");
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
