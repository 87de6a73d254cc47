namespace PayPalSoapApi {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class BMManageButtonStatusReq : object, System.ComponentModel.INotifyPropertyChanged {

        private BMManageButtonStatusRequestType bMManageButtonStatusRequestField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public BMManageButtonStatusRequestType BMManageButtonStatusRequest {
            get {
                return this.bMManageButtonStatusRequestField;
            }
            set {
                this.bMManageButtonStatusRequestField = value;
                this.RaisePropertyChanged("BMManageButtonStatusRequest");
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
