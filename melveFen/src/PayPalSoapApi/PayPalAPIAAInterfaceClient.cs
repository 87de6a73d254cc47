namespace PayPalSoapApi {
    using System.ServiceModel;
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    public class PayPalAPIAAInterfaceClient : System.ServiceModel.ClientBase<PayPalAPIAAInterface>, PayPalAPIAAInterface {
        
        public PayPalAPIAAInterfaceClient() : 
                base(PayPalAPIAAInterfaceClient.GetDefaultBinding(), PayPalAPIAAInterfaceClient.GetDefaultEndpointAddress()) {
            this.Endpoint.Name = EndpointConfiguration.PayPalAPIAA.ToString();
        }
        
        public PayPalAPIAAInterfaceClient(EndpointConfiguration endpointConfiguration) : 
                base(PayPalAPIAAInterfaceClient.GetBindingForEndpoint(endpointConfiguration), PayPalAPIAAInterfaceClient.GetEndpointAddress(endpointConfiguration)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public PayPalAPIAAInterfaceClient(EndpointConfiguration endpointConfiguration, string remoteAddress) : 
                base(PayPalAPIAAInterfaceClient.GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public PayPalAPIAAInterfaceClient(EndpointConfiguration endpointConfiguration, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(PayPalAPIAAInterfaceClient.GetBindingForEndpoint(endpointConfiguration), remoteAddress) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public PayPalAPIAAInterfaceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public DoExpressCheckoutPaymentResponse DoExpressCheckoutPayment(DoExpressCheckoutPaymentRequest request) {
            return base.Channel.DoExpressCheckoutPayment(request);
        }
        
        public System.Threading.Tasks.Task<DoExpressCheckoutPaymentResponse> DoExpressCheckoutPaymentAsync(DoExpressCheckoutPaymentRequest request) {
            return base.Channel.DoExpressCheckoutPaymentAsync(request);
        }
        
        public DoUATPExpressCheckoutPaymentResponse DoUATPExpressCheckoutPayment(DoUATPExpressCheckoutPaymentRequest request) {
            return base.Channel.DoUATPExpressCheckoutPayment(request);
        }
        
        public System.Threading.Tasks.Task<DoUATPExpressCheckoutPaymentResponse> DoUATPExpressCheckoutPaymentAsync(DoUATPExpressCheckoutPaymentRequest request) {
            return base.Channel.DoUATPExpressCheckoutPaymentAsync(request);
        }
        
        public SetAuthFlowParamResponse SetAuthFlowParam(SetAuthFlowParamRequest request) {
            return base.Channel.SetAuthFlowParam(request);
        }
        
        public System.Threading.Tasks.Task<SetAuthFlowParamResponse> SetAuthFlowParamAsync(SetAuthFlowParamRequest request) {
            return base.Channel.SetAuthFlowParamAsync(request);
        }
        
        public GetAuthDetailsResponse GetAuthDetails(GetAuthDetailsRequest request) {
            return base.Channel.GetAuthDetails(request);
        }
        
        public System.Threading.Tasks.Task<GetAuthDetailsResponse> GetAuthDetailsAsync(GetAuthDetailsRequest request) {
            return base.Channel.GetAuthDetailsAsync(request);
        }
        
        public SetAccessPermissionsResponse SetAccessPermissions(SetAccessPermissionsRequest request) {
            return base.Channel.SetAccessPermissions(request);
        }
        
        public System.Threading.Tasks.Task<SetAccessPermissionsResponse> SetAccessPermissionsAsync(SetAccessPermissionsRequest request) {
            return base.Channel.SetAccessPermissionsAsync(request);
        }
        
        public UpdateAccessPermissionsResponse UpdateAccessPermissions(UpdateAccessPermissionsRequest request) {
            return base.Channel.UpdateAccessPermissions(request);
        }
        
        public System.Threading.Tasks.Task<UpdateAccessPermissionsResponse> UpdateAccessPermissionsAsync(UpdateAccessPermissionsRequest request) {
            return base.Channel.UpdateAccessPermissionsAsync(request);
        }
        
        public GetAccessPermissionDetailsResponse GetAccessPermissionDetails(GetAccessPermissionDetailsRequest request) {
            return base.Channel.GetAccessPermissionDetails(request);
        }
        
        public System.Threading.Tasks.Task<GetAccessPermissionDetailsResponse> GetAccessPermissionDetailsAsync(GetAccessPermissionDetailsRequest request) {
            return base.Channel.GetAccessPermissionDetailsAsync(request);
        }
        
        public GetIncentiveEvaluationResponse GetIncentiveEvaluation(GetIncentiveEvaluationRequest request) {
            return base.Channel.GetIncentiveEvaluation(request);
        }
        
        public System.Threading.Tasks.Task<GetIncentiveEvaluationResponse> GetIncentiveEvaluationAsync(GetIncentiveEvaluationRequest request) {
            return base.Channel.GetIncentiveEvaluationAsync(request);
        }
        
        public SetExpressCheckoutResponse SetExpressCheckout(SetExpressCheckoutRequest request) {
            return base.Channel.SetExpressCheckout(request);
        }
        
        public System.Threading.Tasks.Task<SetExpressCheckoutResponse> SetExpressCheckoutAsync(SetExpressCheckoutRequest request) {
            return base.Channel.SetExpressCheckoutAsync(request);
        }
        
        public ExecuteCheckoutOperationsResponse ExecuteCheckoutOperations(ExecuteCheckoutOperationsRequest request) {
            return base.Channel.ExecuteCheckoutOperations(request);
        }
        
        public System.Threading.Tasks.Task<ExecuteCheckoutOperationsResponse> ExecuteCheckoutOperationsAsync(ExecuteCheckoutOperationsRequest request) {
            return base.Channel.ExecuteCheckoutOperationsAsync(request);
        }
        
        public GetExpressCheckoutDetailsResponse GetExpressCheckoutDetails(GetExpressCheckoutDetailsRequest request) {
            return base.Channel.GetExpressCheckoutDetails(request);
        }
        
        public System.Threading.Tasks.Task<GetExpressCheckoutDetailsResponse> GetExpressCheckoutDetailsAsync(GetExpressCheckoutDetailsRequest request) {
            return base.Channel.GetExpressCheckoutDetailsAsync(request);
        }
        
        public DoDirectPaymentResponse DoDirectPayment(DoDirectPaymentRequest request) {
            return base.Channel.DoDirectPayment(request);
        }
        
        public System.Threading.Tasks.Task<DoDirectPaymentResponse> DoDirectPaymentAsync(DoDirectPaymentRequest request) {
            return base.Channel.DoDirectPaymentAsync(request);
        }
        
        public ManagePendingTransactionStatusResponse ManagePendingTransactionStatus(ManagePendingTransactionStatusRequest request) {
            return base.Channel.ManagePendingTransactionStatus(request);
        }
        
        public System.Threading.Tasks.Task<ManagePendingTransactionStatusResponse> ManagePendingTransactionStatusAsync(ManagePendingTransactionStatusRequest request) {
            return base.Channel.ManagePendingTransactionStatusAsync(request);
        }
        
        public DoCancelResponse DoCancel(DoCancelRequest request) {
            return base.Channel.DoCancel(request);
        }
        
        public System.Threading.Tasks.Task<DoCancelResponse> DoCancelAsync(DoCancelRequest request) {
            return base.Channel.DoCancelAsync(request);
        }
        
        public DoCaptureResponse DoCapture(DoCaptureRequest request) {
            return base.Channel.DoCapture(request);
        }
        
        public System.Threading.Tasks.Task<DoCaptureResponse> DoCaptureAsync(DoCaptureRequest request) {
            return base.Channel.DoCaptureAsync(request);
        }
        
        public DoReauthorizationResponse DoReauthorization(DoReauthorizationRequest request) {
            return base.Channel.DoReauthorization(request);
        }
        
        public System.Threading.Tasks.Task<DoReauthorizationResponse> DoReauthorizationAsync(DoReauthorizationRequest request) {
            return base.Channel.DoReauthorizationAsync(request);
        }
        
        public DoVoidResponse DoVoid(DoVoidRequest request) {
            return base.Channel.DoVoid(request);
        }
        
        public System.Threading.Tasks.Task<DoVoidResponse> DoVoidAsync(DoVoidRequest request) {
            return base.Channel.DoVoidAsync(request);
        }
        
        public DoAuthorizationResponse DoAuthorization(DoAuthorizationRequest request) {
            return base.Channel.DoAuthorization(request);
        }
        
        public System.Threading.Tasks.Task<DoAuthorizationResponse> DoAuthorizationAsync(DoAuthorizationRequest request) {
            return base.Channel.DoAuthorizationAsync(request);
        }
        
        public UpdateAuthorizationResponse UpdateAuthorization(UpdateAuthorizationRequest request) {
            return base.Channel.UpdateAuthorization(request);
        }
        
        public System.Threading.Tasks.Task<UpdateAuthorizationResponse> UpdateAuthorizationAsync(UpdateAuthorizationRequest request) {
            return base.Channel.UpdateAuthorizationAsync(request);
        }
        
        public SetCustomerBillingAgreementResponse SetCustomerBillingAgreement(SetCustomerBillingAgreementRequest request) {
            return base.Channel.SetCustomerBillingAgreement(request);
        }
        
        public System.Threading.Tasks.Task<SetCustomerBillingAgreementResponse> SetCustomerBillingAgreementAsync(SetCustomerBillingAgreementRequest request) {
            return base.Channel.SetCustomerBillingAgreementAsync(request);
        }
        
        public GetBillingAgreementCustomerDetailsResponse GetBillingAgreementCustomerDetails(GetBillingAgreementCustomerDetailsRequest request) {
            return base.Channel.GetBillingAgreementCustomerDetails(request);
        }
        
        public System.Threading.Tasks.Task<GetBillingAgreementCustomerDetailsResponse> GetBillingAgreementCustomerDetailsAsync(GetBillingAgreementCustomerDetailsRequest request) {
            return base.Channel.GetBillingAgreementCustomerDetailsAsync(request);
        }
        
        public CreateBillingAgreementResponse CreateBillingAgreement(CreateBillingAgreementRequest request) {
            return base.Channel.CreateBillingAgreement(request);
        }
        
        public System.Threading.Tasks.Task<CreateBillingAgreementResponse> CreateBillingAgreementAsync(CreateBillingAgreementRequest request) {
            return base.Channel.CreateBillingAgreementAsync(request);
        }
        
        public DoReferenceTransactionResponse DoReferenceTransaction(DoReferenceTransactionRequest request) {
            return base.Channel.DoReferenceTransaction(request);
        }
        
        public System.Threading.Tasks.Task<DoReferenceTransactionResponse> DoReferenceTransactionAsync(DoReferenceTransactionRequest request) {
            return base.Channel.DoReferenceTransactionAsync(request);
        }
        
        public DoNonReferencedCreditResponse DoNonReferencedCredit(DoNonReferencedCreditRequest request) {
            return base.Channel.DoNonReferencedCredit(request);
        }
        
        public System.Threading.Tasks.Task<DoNonReferencedCreditResponse> DoNonReferencedCreditAsync(DoNonReferencedCreditRequest request) {
            return base.Channel.DoNonReferencedCreditAsync(request);
        }
        
        public DoUATPAuthorizationResponse DoUATPAuthorization(DoUATPAuthorizationRequest request) {
            return base.Channel.DoUATPAuthorization(request);
        }
        
        public System.Threading.Tasks.Task<DoUATPAuthorizationResponse> DoUATPAuthorizationAsync(DoUATPAuthorizationRequest request) {
            return base.Channel.DoUATPAuthorizationAsync(request);
        }
        
        public CreateRecurringPaymentsProfileResponse CreateRecurringPaymentsProfile(CreateRecurringPaymentsProfileRequest request) {
            return base.Channel.CreateRecurringPaymentsProfile(request);
        }
        
        public System.Threading.Tasks.Task<CreateRecurringPaymentsProfileResponse> CreateRecurringPaymentsProfileAsync(CreateRecurringPaymentsProfileRequest request) {
            return base.Channel.CreateRecurringPaymentsProfileAsync(request);
        }
        
        public GetRecurringPaymentsProfileDetailsResponse GetRecurringPaymentsProfileDetails(GetRecurringPaymentsProfileDetailsRequest request) {
            return base.Channel.GetRecurringPaymentsProfileDetails(request);
        }
        
        public System.Threading.Tasks.Task<GetRecurringPaymentsProfileDetailsResponse> GetRecurringPaymentsProfileDetailsAsync(GetRecurringPaymentsProfileDetailsRequest request) {
            return base.Channel.GetRecurringPaymentsProfileDetailsAsync(request);
        }
        
        public ManageRecurringPaymentsProfileStatusResponse ManageRecurringPaymentsProfileStatus(ManageRecurringPaymentsProfileStatusRequest request) {
            return base.Channel.ManageRecurringPaymentsProfileStatus(request);
        }
        
        public System.Threading.Tasks.Task<ManageRecurringPaymentsProfileStatusResponse> ManageRecurringPaymentsProfileStatusAsync(ManageRecurringPaymentsProfileStatusRequest request) {
            return base.Channel.ManageRecurringPaymentsProfileStatusAsync(request);
        }
        
        public BillOutstandingAmountResponse BillOutstandingAmount(BillOutstandingAmountRequest request) {
            return base.Channel.BillOutstandingAmount(request);
        }
        
        public System.Threading.Tasks.Task<BillOutstandingAmountResponse> BillOutstandingAmountAsync(BillOutstandingAmountRequest request) {
            return base.Channel.BillOutstandingAmountAsync(request);
        }
        
        public UpdateRecurringPaymentsProfileResponse UpdateRecurringPaymentsProfile(UpdateRecurringPaymentsProfileRequest request) {
            return base.Channel.UpdateRecurringPaymentsProfile(request);
        }
        
        public System.Threading.Tasks.Task<UpdateRecurringPaymentsProfileResponse> UpdateRecurringPaymentsProfileAsync(UpdateRecurringPaymentsProfileRequest request) {
            return base.Channel.UpdateRecurringPaymentsProfileAsync(request);
        }
        
        public ReverseTransactionResponse ReverseTransaction(ReverseTransactionRequest request) {
            return base.Channel.ReverseTransaction(request);
        }
        
        public System.Threading.Tasks.Task<ReverseTransactionResponse> ReverseTransactionAsync(ReverseTransactionRequest request) {
            return base.Channel.ReverseTransactionAsync(request);
        }
        
        public ExternalRememberMeOptOutResponse ExternalRememberMeOptOut(ExternalRememberMeOptOutRequest request) {
            return base.Channel.ExternalRememberMeOptOut(request);
        }
        
        public System.Threading.Tasks.Task<ExternalRememberMeOptOutResponse> ExternalRememberMeOptOutAsync(ExternalRememberMeOptOutRequest request) {
            return base.Channel.ExternalRememberMeOptOutAsync(request);
        }

        public virtual System.Threading.Tasks.Task OpenAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndOpen));
        }

        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.PayPalAPIAA)) {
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

        private static System.ServiceModel.EndpointAddress GetEndpointAddress(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.PayPalAPIAA)) {
                return new System.ServiceModel.EndpointAddress("https://api-aa.sandbox.paypal.com/2.0/");
            }
            throw new System.InvalidOperationException(string.Format("Es wurde kein Endpunkt mit dem Namen \"{0}\" gefunden.", endpointConfiguration));
        }

        private static System.ServiceModel.Channels.Binding GetDefaultBinding() {
            return PayPalAPIAAInterfaceClient.GetBindingForEndpoint(EndpointConfiguration.PayPalAPIAA);
        }

        private static System.ServiceModel.EndpointAddress GetDefaultEndpointAddress() {
            return PayPalAPIAAInterfaceClient.GetEndpointAddress(EndpointConfiguration.PayPalAPIAA);
        }

        public enum EndpointConfiguration {
            
            PayPalAPIAA,
        }
    }
}
