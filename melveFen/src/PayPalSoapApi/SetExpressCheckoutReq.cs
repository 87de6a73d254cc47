using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace PayPalSoapApi
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public class SetExpressCheckoutReq : object, System.ComponentModel.INotifyPropertyChanged {
        
        private SetExpressCheckoutRequestType setExpressCheckoutRequestField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public SetExpressCheckoutRequestType SetExpressCheckoutRequest {
            get {
                return this.setExpressCheckoutRequestField;
            }
            set {
                this.setExpressCheckoutRequestField = value;
                this.RaisePropertyChanged("SetExpressCheckoutRequest");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler? PropertyChanged;
    
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Design", "CA1030:UseEventsWhereApplicable")]
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler? propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
