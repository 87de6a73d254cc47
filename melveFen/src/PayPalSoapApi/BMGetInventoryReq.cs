namespace PayPalSoapApi {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class BMGetInventoryReq : object, System.ComponentModel.INotifyPropertyChanged {

        private BMGetInventoryRequestType bMGetInventoryRequestField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public BMGetInventoryRequestType BMGetInventoryRequest {
            get {
                return this.bMGetInventoryRequestField;
            }
            set {
                this.bMGetInventoryRequestField = value;
                this.RaisePropertyChanged("BMGetInventoryRequest");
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
