#pragma warning disable 1591

namespace PayPalSoapApi {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class BMManageButtonStatusRequestType : AbstractRequestType {
        
        private string hostedButtonIDField;
        
        private ButtonStatusType buttonStatusField;
        
        private bool buttonStatusFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string HostedButtonID {
            get {
                return this.hostedButtonIDField;
            }
            set {
                this.hostedButtonIDField = value;
                this.RaisePropertyChanged("HostedButtonID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ButtonStatusType ButtonStatus {
            get {
                return this.buttonStatusField;
            }
            set {
                this.buttonStatusField = value;
                this.RaisePropertyChanged("ButtonStatus");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ButtonStatusSpecified {
            get {
                return this.buttonStatusFieldSpecified;
            }
            set {
                this.buttonStatusFieldSpecified = value;
                this.RaisePropertyChanged("ButtonStatusSpecified");
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class BMUpdateButtonRequestType : AbstractRequestType {
        
        private string hostedButtonIDField;
        
        private ButtonTypeType buttonTypeField;
        
        private bool buttonTypeFieldSpecified;
        
        private ButtonCodeType buttonCodeField;
        
        private bool buttonCodeFieldSpecified;
        
        private ButtonSubTypeType buttonSubTypeField;
        
        private bool buttonSubTypeFieldSpecified;
        
        private string[] buttonVarField;
        
        private OptionDetailsType[] optionDetailsField;
        
        private string[] textBoxField;
        
        private ButtonImageType buttonImageField;
        
        private bool buttonImageFieldSpecified;
        
        private string buttonImageURLField;
        
        private BuyNowTextType buyNowTextField;
        
        private bool buyNowTextFieldSpecified;
        
        private SubscribeTextType subscribeTextField;
        
        private bool subscribeTextFieldSpecified;
        
        private CountryCodeType buttonCountryField;
        
        private bool buttonCountryFieldSpecified;
        
        private string buttonLanguageField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string HostedButtonID {
            get {
                return this.hostedButtonIDField;
            }
            set {
                this.hostedButtonIDField = value;
                this.RaisePropertyChanged("HostedButtonID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ButtonTypeType ButtonType {
            get {
                return this.buttonTypeField;
            }
            set {
                this.buttonTypeField = value;
                this.RaisePropertyChanged("ButtonType");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ButtonTypeSpecified {
            get {
                return this.buttonTypeFieldSpecified;
            }
            set {
                this.buttonTypeFieldSpecified = value;
                this.RaisePropertyChanged("ButtonTypeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public ButtonCodeType ButtonCode {
            get {
                return this.buttonCodeField;
            }
            set {
                this.buttonCodeField = value;
                this.RaisePropertyChanged("ButtonCode");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ButtonCodeSpecified {
            get {
                return this.buttonCodeFieldSpecified;
            }
            set {
                this.buttonCodeFieldSpecified = value;
                this.RaisePropertyChanged("ButtonCodeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public ButtonSubTypeType ButtonSubType {
            get {
                return this.buttonSubTypeField;
            }
            set {
                this.buttonSubTypeField = value;
                this.RaisePropertyChanged("ButtonSubType");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ButtonSubTypeSpecified {
            get {
                return this.buttonSubTypeFieldSpecified;
            }
            set {
                this.buttonSubTypeFieldSpecified = value;
                this.RaisePropertyChanged("ButtonSubTypeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ButtonVar", Order=4)]
        public string[] ButtonVar {
            get {
                return this.buttonVarField;
            }
            set {
                this.buttonVarField = value;
                this.RaisePropertyChanged("ButtonVar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("OptionDetails", Order=5)]
        public OptionDetailsType[] OptionDetails {
            get {
                return this.optionDetailsField;
            }
            set {
                this.optionDetailsField = value;
                this.RaisePropertyChanged("OptionDetails");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("TextBox", Order=6)]
        public string[] TextBox {
            get {
                return this.textBoxField;
            }
            set {
                this.textBoxField = value;
                this.RaisePropertyChanged("TextBox");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public ButtonImageType ButtonImage {
            get {
                return this.buttonImageField;
            }
            set {
                this.buttonImageField = value;
                this.RaisePropertyChanged("ButtonImage");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ButtonImageSpecified {
            get {
                return this.buttonImageFieldSpecified;
            }
            set {
                this.buttonImageFieldSpecified = value;
                this.RaisePropertyChanged("ButtonImageSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string ButtonImageURL {
            get {
                return this.buttonImageURLField;
            }
            set {
                this.buttonImageURLField = value;
                this.RaisePropertyChanged("ButtonImageURL");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public BuyNowTextType BuyNowText {
            get {
                return this.buyNowTextField;
            }
            set {
                this.buyNowTextField = value;
                this.RaisePropertyChanged("BuyNowText");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BuyNowTextSpecified {
            get {
                return this.buyNowTextFieldSpecified;
            }
            set {
                this.buyNowTextFieldSpecified = value;
                this.RaisePropertyChanged("BuyNowTextSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public SubscribeTextType SubscribeText {
            get {
                return this.subscribeTextField;
            }
            set {
                this.subscribeTextField = value;
                this.RaisePropertyChanged("SubscribeText");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SubscribeTextSpecified {
            get {
                return this.subscribeTextFieldSpecified;
            }
            set {
                this.subscribeTextFieldSpecified = value;
                this.RaisePropertyChanged("SubscribeTextSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public CountryCodeType ButtonCountry {
            get {
                return this.buttonCountryField;
            }
            set {
                this.buttonCountryField = value;
                this.RaisePropertyChanged("ButtonCountry");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ButtonCountrySpecified {
            get {
                return this.buttonCountryFieldSpecified;
            }
            set {
                this.buttonCountryFieldSpecified = value;
                this.RaisePropertyChanged("ButtonCountrySpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string ButtonLanguage {
            get {
                return this.buttonLanguageField;
            }
            set {
                this.buttonLanguageField = value;
                this.RaisePropertyChanged("ButtonLanguage");
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:ebay:api:PayPalAPI")]
    public partial class BMCreateButtonRequestType : AbstractRequestType {
        
        private ButtonTypeType buttonTypeField;
        
        private bool buttonTypeFieldSpecified;
        
        private ButtonCodeType buttonCodeField;
        
        private bool buttonCodeFieldSpecified;
        
        private ButtonSubTypeType buttonSubTypeField;
        
        private bool buttonSubTypeFieldSpecified;
        
        private string[] buttonVarField;
        
        private OptionDetailsType[] optionDetailsField;
        
        private string[] textBoxField;
        
        private ButtonImageType buttonImageField;
        
        private bool buttonImageFieldSpecified;
        
        private string buttonImageURLField;
        
        private BuyNowTextType buyNowTextField;
        
        private bool buyNowTextFieldSpecified;
        
        private SubscribeTextType subscribeTextField;
        
        private bool subscribeTextFieldSpecified;
        
        private CountryCodeType buttonCountryField;
        
        private bool buttonCountryFieldSpecified;
        
        private string buttonLanguageField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ButtonTypeType ButtonType {
            get {
                return this.buttonTypeField;
            }
            set {
                this.buttonTypeField = value;
                this.RaisePropertyChanged("ButtonType");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ButtonTypeSpecified {
            get {
                return this.buttonTypeFieldSpecified;
            }
            set {
                this.buttonTypeFieldSpecified = value;
                this.RaisePropertyChanged("ButtonTypeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public ButtonCodeType ButtonCode {
            get {
                return this.buttonCodeField;
            }
            set {
                this.buttonCodeField = value;
                this.RaisePropertyChanged("ButtonCode");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ButtonCodeSpecified {
            get {
                return this.buttonCodeFieldSpecified;
            }
            set {
                this.buttonCodeFieldSpecified = value;
                this.RaisePropertyChanged("ButtonCodeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public ButtonSubTypeType ButtonSubType {
            get {
                return this.buttonSubTypeField;
            }
            set {
                this.buttonSubTypeField = value;
                this.RaisePropertyChanged("ButtonSubType");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ButtonSubTypeSpecified {
            get {
                return this.buttonSubTypeFieldSpecified;
            }
            set {
                this.buttonSubTypeFieldSpecified = value;
                this.RaisePropertyChanged("ButtonSubTypeSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ButtonVar", Order=3)]
        public string[] ButtonVar {
            get {
                return this.buttonVarField;
            }
            set {
                this.buttonVarField = value;
                this.RaisePropertyChanged("ButtonVar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("OptionDetails", Order=4)]
        public OptionDetailsType[] OptionDetails {
            get {
                return this.optionDetailsField;
            }
            set {
                this.optionDetailsField = value;
                this.RaisePropertyChanged("OptionDetails");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("TextBox", Order=5)]
        public string[] TextBox {
            get {
                return this.textBoxField;
            }
            set {
                this.textBoxField = value;
                this.RaisePropertyChanged("TextBox");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public ButtonImageType ButtonImage {
            get {
                return this.buttonImageField;
            }
            set {
                this.buttonImageField = value;
                this.RaisePropertyChanged("ButtonImage");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ButtonImageSpecified {
            get {
                return this.buttonImageFieldSpecified;
            }
            set {
                this.buttonImageFieldSpecified = value;
                this.RaisePropertyChanged("ButtonImageSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string ButtonImageURL {
            get {
                return this.buttonImageURLField;
            }
            set {
                this.buttonImageURLField = value;
                this.RaisePropertyChanged("ButtonImageURL");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public BuyNowTextType BuyNowText {
            get {
                return this.buyNowTextField;
            }
            set {
                this.buyNowTextField = value;
                this.RaisePropertyChanged("BuyNowText");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BuyNowTextSpecified {
            get {
                return this.buyNowTextFieldSpecified;
            }
            set {
                this.buyNowTextFieldSpecified = value;
                this.RaisePropertyChanged("BuyNowTextSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public SubscribeTextType SubscribeText {
            get {
                return this.subscribeTextField;
            }
            set {
                this.subscribeTextField = value;
                this.RaisePropertyChanged("SubscribeText");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SubscribeTextSpecified {
            get {
                return this.subscribeTextFieldSpecified;
            }
            set {
                this.subscribeTextFieldSpecified = value;
                this.RaisePropertyChanged("SubscribeTextSpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public CountryCodeType ButtonCountry {
            get {
                return this.buttonCountryField;
            }
            set {
                this.buttonCountryField = value;
                this.RaisePropertyChanged("ButtonCountry");
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ButtonCountrySpecified {
            get {
                return this.buttonCountryFieldSpecified;
            }
            set {
                this.buttonCountryFieldSpecified = value;
                this.RaisePropertyChanged("ButtonCountrySpecified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public string ButtonLanguage {
            get {
                return this.buttonLanguageField;
            }
            set {
                this.buttonLanguageField = value;
                this.RaisePropertyChanged("ButtonLanguage");
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class RefundTransactionReq : object, System.ComponentModel.INotifyPropertyChanged {
        
        private RefundTransactionRequestType refundTransactionRequestField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public RefundTransactionRequestType RefundTransactionRequest {
            get {
                return this.refundTransactionRequestField;
            }
            set {
                this.refundTransactionRequestField = value;
                this.RaisePropertyChanged("RefundTransactionRequest");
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class RefundTransactionRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public PayPalSoapApi.RefundTransactionReq RefundTransactionReq;
        
        public RefundTransactionRequest() {
        }
        
        public RefundTransactionRequest(CustomSecurityHeaderType RequesterCredentials, PayPalSoapApi.RefundTransactionReq RefundTransactionReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.RefundTransactionReq = RefundTransactionReq;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class RefundTransactionResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="RefundTransactionResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public PayPalSoapApi.RefundTransactionResponseType RefundTransactionResponse1;
        
        public RefundTransactionResponse() {
        }
        
        public RefundTransactionResponse(CustomSecurityHeaderType RequesterCredentials, PayPalSoapApi.RefundTransactionResponseType RefundTransactionResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.RefundTransactionResponse1 = RefundTransactionResponse1;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class InitiateRecoupReq : object, System.ComponentModel.INotifyPropertyChanged {
        
        private InitiateRecoupRequestType initiateRecoupRequestField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public InitiateRecoupRequestType InitiateRecoupRequest {
            get {
                return this.initiateRecoupRequestField;
            }
            set {
                this.initiateRecoupRequestField = value;
                this.RaisePropertyChanged("InitiateRecoupRequest");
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class InitiateRecoupRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public PayPalSoapApi.InitiateRecoupReq InitiateRecoupReq;
        
        public InitiateRecoupRequest() {
        }
        
        public InitiateRecoupRequest(CustomSecurityHeaderType RequesterCredentials, PayPalSoapApi.InitiateRecoupReq InitiateRecoupReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.InitiateRecoupReq = InitiateRecoupReq;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class InitiateRecoupResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="InitiateRecoupResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public PayPalSoapApi.InitiateRecoupResponseType InitiateRecoupResponse1;
        
        public InitiateRecoupResponse() {
        }
        
        public InitiateRecoupResponse(CustomSecurityHeaderType RequesterCredentials, PayPalSoapApi.InitiateRecoupResponseType InitiateRecoupResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.InitiateRecoupResponse1 = InitiateRecoupResponse1;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class CompleteRecoupReq : object, System.ComponentModel.INotifyPropertyChanged {
        
        private CompleteRecoupRequestType completeRecoupRequestField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public CompleteRecoupRequestType CompleteRecoupRequest {
            get {
                return this.completeRecoupRequestField;
            }
            set {
                this.completeRecoupRequestField = value;
                this.RaisePropertyChanged("CompleteRecoupRequest");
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CompleteRecoupRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public PayPalSoapApi.CompleteRecoupReq CompleteRecoupReq;
        
        public CompleteRecoupRequest() {
        }
        
        public CompleteRecoupRequest(CustomSecurityHeaderType RequesterCredentials, PayPalSoapApi.CompleteRecoupReq CompleteRecoupReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.CompleteRecoupReq = CompleteRecoupReq;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CompleteRecoupResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CompleteRecoupResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public PayPalSoapApi.CompleteRecoupResponseType CompleteRecoupResponse1;
        
        public CompleteRecoupResponse() {
        }
        
        public CompleteRecoupResponse(CustomSecurityHeaderType RequesterCredentials, PayPalSoapApi.CompleteRecoupResponseType CompleteRecoupResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.CompleteRecoupResponse1 = CompleteRecoupResponse1;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class CancelRecoupReq : object, System.ComponentModel.INotifyPropertyChanged {
        
        private CancelRecoupRequestType cancelRecoupRequestField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public CancelRecoupRequestType CancelRecoupRequest {
            get {
                return this.cancelRecoupRequestField;
            }
            set {
                this.cancelRecoupRequestField = value;
                this.RaisePropertyChanged("CancelRecoupRequest");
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CancelRecoupRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public PayPalSoapApi.CancelRecoupReq CancelRecoupReq;
        
        public CancelRecoupRequest() {
        }
        
        public CancelRecoupRequest(CustomSecurityHeaderType RequesterCredentials, PayPalSoapApi.CancelRecoupReq CancelRecoupReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.CancelRecoupReq = CancelRecoupReq;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CancelRecoupResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CancelRecoupResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public PayPalSoapApi.CancelRecoupResponseType CancelRecoupResponse1;
        
        public CancelRecoupResponse() {
        }
        
        public CancelRecoupResponse(CustomSecurityHeaderType RequesterCredentials, PayPalSoapApi.CancelRecoupResponseType CancelRecoupResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.CancelRecoupResponse1 = CancelRecoupResponse1;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class GetTransactionDetailsReq : object, System.ComponentModel.INotifyPropertyChanged {
        
        private GetTransactionDetailsRequestType getTransactionDetailsRequestField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public GetTransactionDetailsRequestType GetTransactionDetailsRequest {
            get {
                return this.getTransactionDetailsRequestField;
            }
            set {
                this.getTransactionDetailsRequestField = value;
                this.RaisePropertyChanged("GetTransactionDetailsRequest");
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetTransactionDetailsRequest {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public PayPalSoapApi.GetTransactionDetailsReq GetTransactionDetailsReq;
        
        public GetTransactionDetailsRequest() {
        }
        
        public GetTransactionDetailsRequest(CustomSecurityHeaderType RequesterCredentials, PayPalSoapApi.GetTransactionDetailsReq GetTransactionDetailsReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.GetTransactionDetailsReq = GetTransactionDetailsReq;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetTransactionDetailsResponse {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetTransactionDetailsResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public PayPalSoapApi.GetTransactionDetailsResponseType GetTransactionDetailsResponse1;
        
        public GetTransactionDetailsResponse() {
        }
        
        public GetTransactionDetailsResponse(CustomSecurityHeaderType RequesterCredentials, PayPalSoapApi.GetTransactionDetailsResponseType GetTransactionDetailsResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.GetTransactionDetailsResponse1 = GetTransactionDetailsResponse1;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class BMCreateButtonReq : object, System.ComponentModel.INotifyPropertyChanged {
        
        private BMCreateButtonRequestType bMCreateButtonRequestField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public BMCreateButtonRequestType BMCreateButtonRequest {
            get {
                return this.bMCreateButtonRequestField;
            }
            set {
                this.bMCreateButtonRequestField = value;
                this.RaisePropertyChanged("BMCreateButtonRequest");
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

#pragma warning restore 1591
