namespace PayPalSoapApi {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class EnterBoardingReq : object, System.ComponentModel.INotifyPropertyChanged {

        private EnterBoardingRequestType enterBoardingRequestField;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public EnterBoardingRequestType EnterBoardingRequest {
            get {
                return this.enterBoardingRequestField;
            }
            set {
                this.enterBoardingRequestField = value;
                this.RaisePropertyChanged("EnterBoardingRequest");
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
