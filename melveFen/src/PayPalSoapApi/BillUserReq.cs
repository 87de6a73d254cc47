namespace PayPalSoapApi {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class BillUserReq : object, System.ComponentModel.INotifyPropertyChanged {

        private BillUserRequestType billUserRequestField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public BillUserRequestType BillUserRequest {
            get {
                return this.billUserRequestField;
            }
            set {
                this.billUserRequestField = value;
                this.RaisePropertyChanged("BillUserRequest");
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
