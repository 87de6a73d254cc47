namespace PayPalSoapApi {
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetPalDetailsResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetPalDetailsResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public GetPalDetailsResponseType GetPalDetailsResponse1;

        public GetPalDetailsResponse() {
        }
        
        public GetPalDetailsResponse(CustomSecurityHeaderType RequesterCredentials, GetPalDetailsResponseType GetPalDetailsResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.GetPalDetailsResponse1 = GetPalDetailsResponse1;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    public partial class PayPalAPIInterfaceClient : System.ServiceModel.ClientBase<PayPalAPIInterface>, PayPalAPIInterface {
        
        /// <summary>
        /// Initializes a new instance of the <see cref="PayPalAPIInterfaceClient"/> class.
        /// </summary>
        public PayPalAPIInterfaceClient() : 
                base(PayPalAPIInterfaceClient.GetDefaultBinding(), PayPalAPIInterfaceClient.GetDefaultEndpointAddress()) {
            base.Endpoint.Name = PayPalAPIInterfaceClient.EndpointConfiguration.PayPalAPI.ToString();
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="PayPalAPIInterfaceClient"/> class.
        /// </summary>
        /// <param name="endpointConfiguration">The endpoint configuration.</param>
        public PayPalAPIInterfaceClient(PayPalAPIInterfaceClient.EndpointConfiguration endpointConfiguration) : 
                base(PayPalAPIInterfaceClient.GetBindingForEndpoint(endpointConfiguration), PayPalAPIInterfaceClient.GetEndpointAddress(endpointConfiguration)) {
            base.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="PayPalAPIInterfaceClient"/> class.
        /// </summary>
        /// <param name="endpointConfiguration">The endpoint configuration.</param>
        /// <param name="remoteAddress">The remote address.</param>
        public PayPalAPIInterfaceClient(PayPalAPIInterfaceClient.EndpointConfiguration endpointConfiguration, string remoteAddress) : 
                base(PayPalAPIInterfaceClient.GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress)) {
            base.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="PayPalAPIInterfaceClient"/> class.
        /// </summary>
        /// <param name="endpointConfiguration">The endpoint configuration.</param>
        /// <param name="remoteAddress">The remote address.</param>
        public PayPalAPIInterfaceClient(PayPalAPIInterfaceClient.EndpointConfiguration endpointConfiguration, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(PayPalAPIInterfaceClient.GetBindingForEndpoint(endpointConfiguration), remoteAddress) {
            base.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="PayPalAPIInterfaceClient"/> class.
        /// </summary>
        /// <param name="binding">The binding.</param>
        /// <param name="remoteAddress">The remote address.</param>
        public PayPalAPIInterfaceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <remarks/>
        public PayPalSoapApi.RefundTransactionResponse RefundTransaction(PayPalSoapApi.RefundTransactionRequest request) {
            return base.Channel.RefundTransaction(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<PayPalSoapApi.RefundTransactionResponse> RefundTransactionAsync(PayPalSoapApi.RefundTransactionRequest request) {
            return base.Channel.RefundTransactionAsync(request);
        }
        
        /// <remarks/>
        public PayPalSoapApi.InitiateRecoupResponse InitiateRecoup(PayPalSoapApi.InitiateRecoupRequest request) {
            return base.Channel.InitiateRecoup(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<PayPalSoapApi.InitiateRecoupResponse> InitiateRecoupAsync(PayPalSoapApi.InitiateRecoupRequest request) {
            return base.Channel.InitiateRecoupAsync(request);
        }
        
        /// <remarks/>
        public PayPalSoapApi.CompleteRecoupResponse CompleteRecoup(PayPalSoapApi.CompleteRecoupRequest request) {
            return base.Channel.CompleteRecoup(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<PayPalSoapApi.CompleteRecoupResponse> CompleteRecoupAsync(PayPalSoapApi.CompleteRecoupRequest request) {
            return base.Channel.CompleteRecoupAsync(request);
        }
        
        /// <remarks/>
        public PayPalSoapApi.CancelRecoupResponse CancelRecoup(PayPalSoapApi.CancelRecoupRequest request) {
            return base.Channel.CancelRecoup(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<PayPalSoapApi.CancelRecoupResponse> CancelRecoupAsync(PayPalSoapApi.CancelRecoupRequest request) {
            return base.Channel.CancelRecoupAsync(request);
        }
        
        /// <remarks/>
        public PayPalSoapApi.GetTransactionDetailsResponse GetTransactionDetails(PayPalSoapApi.GetTransactionDetailsRequest request) {
            return base.Channel.GetTransactionDetails(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<PayPalSoapApi.GetTransactionDetailsResponse> GetTransactionDetailsAsync(PayPalSoapApi.GetTransactionDetailsRequest request) {
            return base.Channel.GetTransactionDetailsAsync(request);
        }
        
        /// <remarks/>
        public PayPalSoapApi.BMCreateButtonResponse BMCreateButton(PayPalSoapApi.BMCreateButtonRequest request) {
            return base.Channel.BMCreateButton(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<PayPalSoapApi.BMCreateButtonResponse> BMCreateButtonAsync(PayPalSoapApi.BMCreateButtonRequest request) {
            return base.Channel.BMCreateButtonAsync(request);
        }
        
        /// <remarks/>
        public PayPalSoapApi.BMUpdateButtonResponse BMUpdateButton(PayPalSoapApi.BMUpdateButtonRequest request) {
            return base.Channel.BMUpdateButton(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<PayPalSoapApi.BMUpdateButtonResponse> BMUpdateButtonAsync(PayPalSoapApi.BMUpdateButtonRequest request) {
            return base.Channel.BMUpdateButtonAsync(request);
        }
        
        /// <remarks/>
        public PayPalSoapApi.BMManageButtonStatusResponse BMManageButtonStatus(PayPalSoapApi.BMManageButtonStatusRequest request) {
            return base.Channel.BMManageButtonStatus(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<PayPalSoapApi.BMManageButtonStatusResponse> BMManageButtonStatusAsync(PayPalSoapApi.BMManageButtonStatusRequest request) {
            return base.Channel.BMManageButtonStatusAsync(request);
        }
        
        /// <remarks/>
        public PayPalSoapApi.BMGetButtonDetailsResponse BMGetButtonDetails(PayPalSoapApi.BMGetButtonDetailsRequest request) {
            return base.Channel.BMGetButtonDetails(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<PayPalSoapApi.BMGetButtonDetailsResponse> BMGetButtonDetailsAsync(PayPalSoapApi.BMGetButtonDetailsRequest request) {
            return base.Channel.BMGetButtonDetailsAsync(request);
        }
        
        /// <remarks/>
        public PayPalSoapApi.BMSetInventoryResponse BMSetInventory(PayPalSoapApi.BMSetInventoryRequest request) {
            return base.Channel.BMSetInventory(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<PayPalSoapApi.BMSetInventoryResponse> BMSetInventoryAsync(PayPalSoapApi.BMSetInventoryRequest request) {
            return base.Channel.BMSetInventoryAsync(request);
        }
        
        /// <remarks/>
        public PayPalSoapApi.BMGetInventoryResponse BMGetInventory(PayPalSoapApi.BMGetInventoryRequest request) {
            return base.Channel.BMGetInventory(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<PayPalSoapApi.BMGetInventoryResponse> BMGetInventoryAsync(PayPalSoapApi.BMGetInventoryRequest request) {
            return base.Channel.BMGetInventoryAsync(request);
        }
        
        /// <remarks/>
        public PayPalSoapApi.BMButtonSearchResponse BMButtonSearch(PayPalSoapApi.BMButtonSearchRequest request) {
            return base.Channel.BMButtonSearch(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<PayPalSoapApi.BMButtonSearchResponse> BMButtonSearchAsync(PayPalSoapApi.BMButtonSearchRequest request) {
            return base.Channel.BMButtonSearchAsync(request);
        }
        
        /// <remarks/>
        public PayPalSoapApi.BillUserResponse BillUser(PayPalSoapApi.BillUserRequest request) {
            return base.Channel.BillUser(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<PayPalSoapApi.BillUserResponse> BillUserAsync(PayPalSoapApi.BillUserRequest request) {
            return base.Channel.BillUserAsync(request);
        }
        
        /// <remarks/>
        public PayPalSoapApi.TransactionSearchResponse TransactionSearch(PayPalSoapApi.TransactionSearchRequest request) {
            return base.Channel.TransactionSearch(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<PayPalSoapApi.TransactionSearchResponse> TransactionSearchAsync(PayPalSoapApi.TransactionSearchRequest request) {
            return base.Channel.TransactionSearchAsync(request);
        }
        
        /// <remarks/>
        public PayPalSoapApi.MassPayResponse MassPay(PayPalSoapApi.MassPayRequest request) {
            return base.Channel.MassPay(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<PayPalSoapApi.MassPayResponse> MassPayAsync(PayPalSoapApi.MassPayRequest request) {
            return base.Channel.MassPayAsync(request);
        }
        
        /// <remarks/>
        public PayPalSoapApi.BillAgreementUpdateResponse BillAgreementUpdate(PayPalSoapApi.BillAgreementUpdateRequest request) {
            return base.Channel.BillAgreementUpdate(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<PayPalSoapApi.BillAgreementUpdateResponse> BillAgreementUpdateAsync(PayPalSoapApi.BillAgreementUpdateRequest request) {
            return base.Channel.BillAgreementUpdateAsync(request);
        }
        
        /// <remarks/>
        public PayPalSoapApi.AddressVerifyResponse AddressVerify(PayPalSoapApi.AddressVerifyRequest request) {
            return base.Channel.AddressVerify(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<PayPalSoapApi.AddressVerifyResponse> AddressVerifyAsync(PayPalSoapApi.AddressVerifyRequest request) {
            return base.Channel.AddressVerifyAsync(request);
        }
        
        /// <remarks/>
        public PayPalSoapApi.EnterBoardingResponse EnterBoarding(PayPalSoapApi.EnterBoardingRequest request) {
            return base.Channel.EnterBoarding(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<PayPalSoapApi.EnterBoardingResponse> EnterBoardingAsync(PayPalSoapApi.EnterBoardingRequest request) {
            return base.Channel.EnterBoardingAsync(request);
        }
        
        /// <remarks/>
        public PayPalSoapApi.GetBoardingDetailsResponse GetBoardingDetails(PayPalSoapApi.GetBoardingDetailsRequest request) {
            return base.Channel.GetBoardingDetails(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<PayPalSoapApi.GetBoardingDetailsResponse> GetBoardingDetailsAsync(PayPalSoapApi.GetBoardingDetailsRequest request) {
            return base.Channel.GetBoardingDetailsAsync(request);
        }
        
        /// <remarks/>
        public PayPalSoapApi.CreateMobilePaymentResponse CreateMobilePayment(PayPalSoapApi.CreateMobilePaymentRequest request) {
            return base.Channel.CreateMobilePayment(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<PayPalSoapApi.CreateMobilePaymentResponse> CreateMobilePaymentAsync(PayPalSoapApi.CreateMobilePaymentRequest request) {
            return base.Channel.CreateMobilePaymentAsync(request);
        }
        
        /// <remarks/>
        public PayPalSoapApi.GetMobileStatusResponse GetMobileStatus(PayPalSoapApi.GetMobileStatusRequest request) {
            return base.Channel.GetMobileStatus(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<PayPalSoapApi.GetMobileStatusResponse> GetMobileStatusAsync(PayPalSoapApi.GetMobileStatusRequest request) {
            return base.Channel.GetMobileStatusAsync(request);
        }
        
        /// <remarks/>
        public PayPalSoapApi.SetMobileCheckoutResponse SetMobileCheckout(PayPalSoapApi.SetMobileCheckoutRequest request) {
            return base.Channel.SetMobileCheckout(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<PayPalSoapApi.SetMobileCheckoutResponse> SetMobileCheckoutAsync(PayPalSoapApi.SetMobileCheckoutRequest request) {
            return base.Channel.SetMobileCheckoutAsync(request);
        }
        
        /// <remarks/>
        public PayPalSoapApi.DoMobileCheckoutPaymentResponse DoMobileCheckoutPayment(PayPalSoapApi.DoMobileCheckoutPaymentRequest request) {
            return base.Channel.DoMobileCheckoutPayment(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<PayPalSoapApi.DoMobileCheckoutPaymentResponse> DoMobileCheckoutPaymentAsync(PayPalSoapApi.DoMobileCheckoutPaymentRequest request) {
            return base.Channel.DoMobileCheckoutPaymentAsync(request);
        }
        
        /// <remarks/>
        public PayPalSoapApi.GetBalanceResponse GetBalance(PayPalSoapApi.GetBalanceRequest request) {
            return base.Channel.GetBalance(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<PayPalSoapApi.GetBalanceResponse> GetBalanceAsync(PayPalSoapApi.GetBalanceRequest request) {
            return base.Channel.GetBalanceAsync(request);
        }
        
        /// <remarks/>
        public PayPalSoapApi.GetPalDetailsResponse GetPalDetails(PayPalSoapApi.GetPalDetailsRequest request) {
            return base.Channel.GetPalDetails(request);
        }
        
        /// <remarks/>
        public System.Threading.Tasks.Task<PayPalSoapApi.GetPalDetailsResponse> GetPalDetailsAsync(PayPalSoapApi.GetPalDetailsRequest request) {
            return base.Channel.GetPalDetailsAsync(request);
        }
        
        public virtual System.Threading.Tasks.Task OpenAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndOpen));
        }
        
        /// <summary>
        /// Returns the configured binding for the specified endpoint configuration.
        /// </summary>
        /// <param name="endpointConfiguration">The endpoint configuration.</param>
        /// <returns>Configured binding for the specified endpoint configuration.</returns>
        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(PayPalAPIInterfaceClient.EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == PayPalAPIInterfaceClient.EndpointConfiguration.PayPalAPI)) {
                System.ServiceModel.BasicHttpBinding result = new System.ServiceModel.BasicHttpBinding();
                result.MaxBufferSize = int.MaxValue;
                result.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
                result.MaxReceivedMessageSize = 2147483647;
                result.AllowCookies = true;
                result.Security.Mode = System.ServiceModel.BasicHttpSecurityMode.Transport;
                return result;
            }
            throw new System.InvalidOperationException(string.Format("Es wurde kein Endpunkt mit dem Namen \"{0}\" gefunden.", endpointConfiguration));
        }
        
        /// <summary>
        /// Returns the configured endpoint address for the specified endpoint configuration.
        /// </summary>
        /// <param name="endpointConfiguration">The endpoint configuration.</param>
        /// <returns>Configured endpoint address for the specified endpoint configuration.</returns>
        private static System.ServiceModel.EndpointAddress GetEndpointAddress(PayPalAPIInterfaceClient.EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == PayPalAPIInterfaceClient.EndpointConfiguration.PayPalAPI)) {
                return new System.ServiceModel.EndpointAddress("https://api.sandbox.paypal.com/2.0/");
            }
            throw new System.InvalidOperationException(string.Format("Es wurde kein Endpunkt mit dem Namen \"{0}\" gefunden.", endpointConfiguration));
        }
        
        /// <summary>
        /// Returns the default configured binding for the client.
        /// </summary>
        /// <returns>Configured default binding for the client.</returns>
        private static System.ServiceModel.Channels.Binding GetDefaultBinding() {
            return PayPalAPIInterfaceClient.GetBindingForEndpoint(PayPalAPIInterfaceClient.EndpointConfiguration.PayPalAPI);
        }
        
        /// <summary>
        /// Returns the default endpoint address configured for the client.
        /// </summary>
        /// <returns>Configured default endpoint address for the client.</returns>
        private static System.ServiceModel.EndpointAddress GetDefaultEndpointAddress() {
            return PayPalAPIInterfaceClient.GetEndpointAddress(PayPalAPIInterfaceClient.EndpointConfiguration.PayPalAPI);
        }
        
        /// <summary>
        /// Represents the available endpoint configurations.
        /// </summary>
        public enum EndpointConfiguration {
            
            /// <summary>
            /// Represents the endpoint configuration PayPalAPI.
            /// </summary>
            PayPalAPI,
        }
    }
}
namespace PayPalSoapApi {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class DoExpressCheckoutPaymentReq : object, System.ComponentModel.INotifyPropertyChanged {
        
        private DoExpressCheckoutPaymentRequestType doExpressCheckoutPaymentRequestField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public DoExpressCheckoutPaymentRequestType DoExpressCheckoutPaymentRequest {
            get {
                return this.doExpressCheckoutPaymentRequestField;
            }
            set {
                this.doExpressCheckoutPaymentRequestField = value;
                this.RaisePropertyChanged("DoExpressCheckoutPaymentRequest");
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
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DoExpressCheckoutPaymentRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public DoExpressCheckoutPaymentReq DoExpressCheckoutPaymentReq;
        
        public DoExpressCheckoutPaymentRequest() {
        }
        
        public DoExpressCheckoutPaymentRequest(CustomSecurityHeaderType RequesterCredentials, DoExpressCheckoutPaymentReq DoExpressCheckoutPaymentReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.DoExpressCheckoutPaymentReq = DoExpressCheckoutPaymentReq;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DoExpressCheckoutPaymentResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DoExpressCheckoutPaymentResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public DoExpressCheckoutPaymentResponseType DoExpressCheckoutPaymentResponse1;
        
        public DoExpressCheckoutPaymentResponse() {
        }
        
        public DoExpressCheckoutPaymentResponse(CustomSecurityHeaderType RequesterCredentials, DoExpressCheckoutPaymentResponseType DoExpressCheckoutPaymentResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.DoExpressCheckoutPaymentResponse1 = DoExpressCheckoutPaymentResponse1;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class DoUATPExpressCheckoutPaymentReq : object, System.ComponentModel.INotifyPropertyChanged {
        
        private DoUATPExpressCheckoutPaymentRequestType doUATPExpressCheckoutPaymentRequestField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public DoUATPExpressCheckoutPaymentRequestType DoUATPExpressCheckoutPaymentRequest {
            get {
                return this.doUATPExpressCheckoutPaymentRequestField;
            }
            set {
                this.doUATPExpressCheckoutPaymentRequestField = value;
                this.RaisePropertyChanged("DoUATPExpressCheckoutPaymentRequest");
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
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DoUATPExpressCheckoutPaymentRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public DoUATPExpressCheckoutPaymentReq DoUATPExpressCheckoutPaymentReq;
        
        public DoUATPExpressCheckoutPaymentRequest() {
        }
        
        public DoUATPExpressCheckoutPaymentRequest(CustomSecurityHeaderType RequesterCredentials, DoUATPExpressCheckoutPaymentReq DoUATPExpressCheckoutPaymentReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.DoUATPExpressCheckoutPaymentReq = DoUATPExpressCheckoutPaymentReq;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DoUATPExpressCheckoutPaymentResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DoUATPExpressCheckoutPaymentResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public DoUATPExpressCheckoutPaymentResponseType DoUATPExpressCheckoutPaymentResponse1;
        
        public DoUATPExpressCheckoutPaymentResponse() {
        }
        
        public DoUATPExpressCheckoutPaymentResponse(CustomSecurityHeaderType RequesterCredentials, DoUATPExpressCheckoutPaymentResponseType DoUATPExpressCheckoutPaymentResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.DoUATPExpressCheckoutPaymentResponse1 = DoUATPExpressCheckoutPaymentResponse1;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class SetAuthFlowParamReq : object, System.ComponentModel.INotifyPropertyChanged {
        
        private SetAuthFlowParamRequestType setAuthFlowParamRequestField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public SetAuthFlowParamRequestType SetAuthFlowParamRequest {
            get {
                return this.setAuthFlowParamRequestField;
            }
            set {
                this.setAuthFlowParamRequestField = value;
                this.RaisePropertyChanged("SetAuthFlowParamRequest");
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
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SetAuthFlowParamRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public SetAuthFlowParamReq SetAuthFlowParamReq;
        
        public SetAuthFlowParamRequest() {
        }
        
        public SetAuthFlowParamRequest(CustomSecurityHeaderType RequesterCredentials, SetAuthFlowParamReq SetAuthFlowParamReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.SetAuthFlowParamReq = SetAuthFlowParamReq;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SetAuthFlowParamResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SetAuthFlowParamResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public SetAuthFlowParamResponseType SetAuthFlowParamResponse1;
        
        public SetAuthFlowParamResponse() {
        }
        
        public SetAuthFlowParamResponse(CustomSecurityHeaderType RequesterCredentials, SetAuthFlowParamResponseType SetAuthFlowParamResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.SetAuthFlowParamResponse1 = SetAuthFlowParamResponse1;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class GetAuthDetailsReq : object, System.ComponentModel.INotifyPropertyChanged {
        
        private GetAuthDetailsRequestType getAuthDetailsRequestField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public GetAuthDetailsRequestType GetAuthDetailsRequest {
            get {
                return this.getAuthDetailsRequestField;
            }
            set {
                this.getAuthDetailsRequestField = value;
                this.RaisePropertyChanged("GetAuthDetailsRequest");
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
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetAuthDetailsRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public GetAuthDetailsReq GetAuthDetailsReq;
        
        public GetAuthDetailsRequest() {
        }
        
        public GetAuthDetailsRequest(CustomSecurityHeaderType RequesterCredentials, GetAuthDetailsReq GetAuthDetailsReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.GetAuthDetailsReq = GetAuthDetailsReq;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetAuthDetailsResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetAuthDetailsResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public GetAuthDetailsResponseType GetAuthDetailsResponse1;
        
        public GetAuthDetailsResponse() {
        }
        
        public GetAuthDetailsResponse(CustomSecurityHeaderType RequesterCredentials, GetAuthDetailsResponseType GetAuthDetailsResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.GetAuthDetailsResponse1 = GetAuthDetailsResponse1;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="urn:ebay:api:PayPalAPI")]
    public partial class SetAccessPermissionsReq : object, System.ComponentModel.INotifyPropertyChanged {
        
        private SetAccessPermissionsRequestType setAccessPermissionsRequestField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public SetAccessPermissionsRequestType SetAccessPermissionsRequest {
            get {
                return this.setAccessPermissionsRequestField;
            }
            set {
                this.setAccessPermissionsRequestField = value;
                this.RaisePropertyChanged("SetAccessPermissionsRequest");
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
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SetAccessPermissionsRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public SetAccessPermissionsReq SetAccessPermissionsReq;
        
        public SetAccessPermissionsRequest() {
        }
        
        public SetAccessPermissionsRequest(CustomSecurityHeaderType RequesterCredentials, SetAccessPermissionsReq SetAccessPermissionsReq) {
            this.RequesterCredentials = RequesterCredentials;
            this.SetAccessPermissionsReq = SetAccessPermissionsReq;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SetAccessPermissionsResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageHeaderAttribute(Namespace="urn:ebay:api:PayPalAPI")]
        public CustomSecurityHeaderType RequesterCredentials;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SetAccessPermissionsResponse", Namespace="urn:ebay:api:PayPalAPI", Order=0)]
        public SetAccessPermissionsResponseType SetAccessPermissionsResponse1;
        
        public SetAccessPermissionsResponse() {
        }
        
        public SetAccessPermissionsResponse(CustomSecurityHeaderType RequesterCredentials, SetAccessPermissionsResponseType SetAccessPermissionsResponse1) {
            this.RequesterCredentials = RequesterCredentials;
            this.SetAccessPermissionsResponse1 = SetAccessPermissionsResponse1;
        }
    }
}
