namespace PayPalSoapApi {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="urn:ebay:api:PayPalAPI", ConfigurationName="PayPalSoapApi.PayPalAPIAAInterface")]
    public interface PayPalAPIAAInterface {

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DoExpressCheckoutPaymentResponse DoExpressCheckoutPayment(DoExpressCheckoutPaymentRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<DoExpressCheckoutPaymentResponse> DoExpressCheckoutPaymentAsync(DoExpressCheckoutPaymentRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DoUATPExpressCheckoutPaymentResponse DoUATPExpressCheckoutPayment(DoUATPExpressCheckoutPaymentRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<DoUATPExpressCheckoutPaymentResponse> DoUATPExpressCheckoutPaymentAsync(DoUATPExpressCheckoutPaymentRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SetAuthFlowParamResponse SetAuthFlowParam(SetAuthFlowParamRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<SetAuthFlowParamResponse> SetAuthFlowParamAsync(SetAuthFlowParamRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetAuthDetailsResponse GetAuthDetails(GetAuthDetailsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<GetAuthDetailsResponse> GetAuthDetailsAsync(GetAuthDetailsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SetAccessPermissionsResponse SetAccessPermissions(SetAccessPermissionsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<SetAccessPermissionsResponse> SetAccessPermissionsAsync(SetAccessPermissionsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        UpdateAccessPermissionsResponse UpdateAccessPermissions(UpdateAccessPermissionsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<UpdateAccessPermissionsResponse> UpdateAccessPermissionsAsync(UpdateAccessPermissionsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetAccessPermissionDetailsResponse GetAccessPermissionDetails(GetAccessPermissionDetailsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<GetAccessPermissionDetailsResponse> GetAccessPermissionDetailsAsync(GetAccessPermissionDetailsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetIncentiveEvaluationResponse GetIncentiveEvaluation(GetIncentiveEvaluationRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<GetIncentiveEvaluationResponse> GetIncentiveEvaluationAsync(GetIncentiveEvaluationRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SetExpressCheckoutResponse SetExpressCheckout(SetExpressCheckoutRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<SetExpressCheckoutResponse> SetExpressCheckoutAsync(SetExpressCheckoutRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ExecuteCheckoutOperationsResponse ExecuteCheckoutOperations(ExecuteCheckoutOperationsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<ExecuteCheckoutOperationsResponse> ExecuteCheckoutOperationsAsync(ExecuteCheckoutOperationsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetExpressCheckoutDetailsResponse GetExpressCheckoutDetails(GetExpressCheckoutDetailsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<GetExpressCheckoutDetailsResponse> GetExpressCheckoutDetailsAsync(GetExpressCheckoutDetailsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DoDirectPaymentResponse DoDirectPayment(DoDirectPaymentRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<DoDirectPaymentResponse> DoDirectPaymentAsync(DoDirectPaymentRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ManagePendingTransactionStatusResponse ManagePendingTransactionStatus(ManagePendingTransactionStatusRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<ManagePendingTransactionStatusResponse> ManagePendingTransactionStatusAsync(ManagePendingTransactionStatusRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DoCancelResponse DoCancel(DoCancelRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<DoCancelResponse> DoCancelAsync(DoCancelRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DoCaptureResponse DoCapture(DoCaptureRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<DoCaptureResponse> DoCaptureAsync(DoCaptureRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DoReauthorizationResponse DoReauthorization(DoReauthorizationRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<DoReauthorizationResponse> DoReauthorizationAsync(DoReauthorizationRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DoVoidResponse DoVoid(DoVoidRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<DoVoidResponse> DoVoidAsync(DoVoidRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DoAuthorizationResponse DoAuthorization(DoAuthorizationRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<DoAuthorizationResponse> DoAuthorizationAsync(DoAuthorizationRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        UpdateAuthorizationResponse UpdateAuthorization(UpdateAuthorizationRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<UpdateAuthorizationResponse> UpdateAuthorizationAsync(UpdateAuthorizationRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        SetCustomerBillingAgreementResponse SetCustomerBillingAgreement(SetCustomerBillingAgreementRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<SetCustomerBillingAgreementResponse> SetCustomerBillingAgreementAsync(SetCustomerBillingAgreementRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetBillingAgreementCustomerDetailsResponse GetBillingAgreementCustomerDetails(GetBillingAgreementCustomerDetailsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<GetBillingAgreementCustomerDetailsResponse> GetBillingAgreementCustomerDetailsAsync(GetBillingAgreementCustomerDetailsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        CreateBillingAgreementResponse CreateBillingAgreement(CreateBillingAgreementRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<CreateBillingAgreementResponse> CreateBillingAgreementAsync(CreateBillingAgreementRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DoReferenceTransactionResponse DoReferenceTransaction(DoReferenceTransactionRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<DoReferenceTransactionResponse> DoReferenceTransactionAsync(DoReferenceTransactionRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DoNonReferencedCreditResponse DoNonReferencedCredit(DoNonReferencedCreditRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<DoNonReferencedCreditResponse> DoNonReferencedCreditAsync(DoNonReferencedCreditRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DoUATPAuthorizationResponse DoUATPAuthorization(DoUATPAuthorizationRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<DoUATPAuthorizationResponse> DoUATPAuthorizationAsync(DoUATPAuthorizationRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        CreateRecurringPaymentsProfileResponse CreateRecurringPaymentsProfile(CreateRecurringPaymentsProfileRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<CreateRecurringPaymentsProfileResponse> CreateRecurringPaymentsProfileAsync(CreateRecurringPaymentsProfileRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetRecurringPaymentsProfileDetailsResponse GetRecurringPaymentsProfileDetails(GetRecurringPaymentsProfileDetailsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<GetRecurringPaymentsProfileDetailsResponse> GetRecurringPaymentsProfileDetailsAsync(GetRecurringPaymentsProfileDetailsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ManageRecurringPaymentsProfileStatusResponse ManageRecurringPaymentsProfileStatus(ManageRecurringPaymentsProfileStatusRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<ManageRecurringPaymentsProfileStatusResponse> ManageRecurringPaymentsProfileStatusAsync(ManageRecurringPaymentsProfileStatusRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        BillOutstandingAmountResponse BillOutstandingAmount(BillOutstandingAmountRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<BillOutstandingAmountResponse> BillOutstandingAmountAsync(BillOutstandingAmountRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        UpdateRecurringPaymentsProfileResponse UpdateRecurringPaymentsProfile(UpdateRecurringPaymentsProfileRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<UpdateRecurringPaymentsProfileResponse> UpdateRecurringPaymentsProfileAsync(UpdateRecurringPaymentsProfileRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ReverseTransactionResponse ReverseTransaction(ReverseTransactionRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<ReverseTransactionResponse> ReverseTransactionAsync(ReverseTransactionRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ExternalRememberMeOptOutResponse ExternalRememberMeOptOut(ExternalRememberMeOptOutRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        System.Threading.Tasks.Task<ExternalRememberMeOptOutResponse> ExternalRememberMeOptOutAsync(ExternalRememberMeOptOutRequest request);
    }
}
