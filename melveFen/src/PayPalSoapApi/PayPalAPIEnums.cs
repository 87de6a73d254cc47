using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace PayPalSoapApi
{
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [XmlType(Namespace = "urn:ebay:apis:eBLBaseComponents")]
    public enum PayPalUserStatusCodeType
    {
        verified,

        unverified,
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [XmlType(Namespace = "urn:ebay:apis:eBLBaseComponents")]
    public enum PaymentActionCodeType
    {
        None,

        Authorization,

        Sale,

        Order,
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [XmlType(Namespace = "urn:ebay:apis:eBLBaseComponents")]
    public enum PaymentCategoryType
    {
        InternationalShipping,

        LocalDelivery,

        BOPIS,

        PUDO,
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [XmlType(Namespace = "urn:ebay:apis:eBLBaseComponents")]
    public enum PaymentCodeType
    {
        none,

        echeck,

        instant,
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [XmlType(Namespace = "urn:ebay:apis:eBLBaseComponents")]
    public enum PaymentReasonType
    {
        None,

        Refund,

        ReturnShipment,
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [XmlType(Namespace = "urn:ebay:apis:eBLBaseComponents")]
    public enum PaymentStatusCodeType
    {
        None,

        Completed,

        Failed,

        Pending,

        Denied,

        Refunded,

        Reversed,

        [XmlEnum("Canceled-Reversal")]
        CanceledReversal,

        Processed,

        [XmlEnum("Partially-Refunded")]
        PartiallyRefunded,

        Voided,

        Expired,

        [XmlEnum("In-Progress")]
        InProgress,

        Created,

        [XmlEnum("Completed-Funds-Held")]
        CompletedFundsHeld,

        Instant,

        Delayed,
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [XmlType(Namespace = "urn:ebay:apis:eBLBaseComponents")]
    public enum PaymentTransactionClassCodeType
    {
        All,
        Sent,
        Received,
        MassPay,

        MoneyRequest,

        FundsAdded,

        FundsWithdrawn,

        PayPalDebitCard,

        Referral,
        Fee,
        Subscription,
        Dividend,
        Billpay,
        Refund,

        CurrencyConversions,
        BalanceTransfer,
        Reversal,
        Shipping,

        BalanceAffecting,

        ECheck,

        ForcedPostTransaction,

        NonReferencedRefunds,
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [XmlType(Namespace = "urn:ebay:apis:eBLBaseComponents")]
    public enum PaymentTransactionCodeType
    {
        none,

        [XmlEnum("web-accept")]
        webaccept,

        cart,

        [XmlEnum("send-money")]
        sendmoney,

        [XmlEnum("subscr-failed")]
        subscrfailed,

        [XmlEnum("subscr-cancel")]
        subscrcancel,

        [XmlEnum("subscr-payment")]
        subscrpayment,

        [XmlEnum("subscr-signup")]
        subscrsignup,

        [XmlEnum("subscr-eot")]
        subscreot,

        [XmlEnum("subscr-modify")]
        subscrmodify,

        [XmlEnum("mercht-pmt")]
        merchtpmt,

        [XmlEnum("mass-pay")]
        masspay,

        [XmlEnum("virtual-terminal")]
        virtualterminal,

        [XmlEnum("integral-evolution")]
        integralevolution,

        [XmlEnum("express-checkout")]
        expresscheckout,

        [XmlEnum("pro-hosted")]
        prohosted,

        [XmlEnum("pro-api")]
        proapi,

        credit,

        refund,

        reversal,
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [XmlType(Namespace = "urn:ebay:apis:eBLBaseComponents")]
    public enum PaymentTransactionStatusCodeType
    {
        Pending,

        Processing,

        Success,

        Denied,

        Reversed,
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [XmlType(Namespace = "urn:ebay:apis:eBLBaseComponents")]
    public enum PendingStatusCodeType
    {
        none,

        echeck,

        intl,

        verify,

        address,

        unilateral,

        other,

        upgrade,

        [XmlEnum("multi-currency")]
        multicurrency,

        authorization,

        order,

        [XmlEnum("payment-review")]
        paymentreview,

        [XmlEnum("regulatory-review")]
        regulatoryreview,

        [XmlEnum("delayed-disbursement")]
        delayeddisbursement,
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [XmlType(Namespace = "urn:ebay:apis:eBLBaseComponents")]
    public enum PercentageRevenueFromOnlineSalesType
    {
        [XmlEnum("PercentageRevenueFromOnlineSales-Not-Applicable")]
        PercentageRevenueFromOnlineSalesNotApplicable,

        [XmlEnum("PercentageRevenueFromOnlineSales-Range1")]
        PercentageRevenueFromOnlineSalesRange1,

        [XmlEnum("PercentageRevenueFromOnlineSales-Range2")]
        PercentageRevenueFromOnlineSalesRange2,

        [XmlEnum("PercentageRevenueFromOnlineSales-Range3")]
        PercentageRevenueFromOnlineSalesRange3,

        [XmlEnum("PercentageRevenueFromOnlineSales-Range4")]
        PercentageRevenueFromOnlineSalesRange4,
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [XmlType(Namespace = "urn:ebay:apis:eBLBaseComponents")]
    public enum ProductCategoryType
    {
        Other,

        Airlines,

        Antiques,

        Art,

        Cameras_Photos,

        Cars_Boats_Vehicles_Parts,

        CellPhones_Telecom,

        Coins_PaperMoney,

        Collectibles,

        Computers_Networking,

        ConsumerElectronics,

        Jewelry_Watches,

        MusicalInstruments,

        RealEstate,

        SportsMemorabilia_Cards_FanShop,

        Stamps,

        Tickets,

        Travels,

        Gambling,

        Alcohol,

        Tobacco,

        MoneyTransfer,

        Software,
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [XmlType(Namespace = "urn:ebay:apis:eBLBaseComponents")]
    public enum ReceiverInfoCodeType
    {
        EmailAddress,

        UserID,

        PhoneNumber,
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [XmlType(Namespace = "urn:ebay:apis:eBLBaseComponents")]
    public enum RecurringFlagType
    {
        Y,

        y,
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [XmlType(Namespace = "urn:ebay:apis:eBLBaseComponents")]
    public enum RecurringPaymentsProfileStatusType
    {
        ActiveProfile,

        PendingProfile,

        CancelledProfile,

        ExpiredProfile,

        SuspendedProfile,
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [XmlType(Namespace = "urn:ebay:apis:eBLBaseComponents")]
    public enum RedeemedOfferType
    {
        MERCHANT_COUPON,

        LOYALTY_CARD,

        MANUFACTURER_COUPON,

        RESERVED,
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [XmlType(Namespace = "urn:ebay:apis:eBLBaseComponents")]
    public enum RefundSourceCodeType
    {
        any,

        @default,

        instant,

        echeck,
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [XmlType(Namespace = "urn:ebay:apis:eBLBaseComponents")]
    public enum RefundType
    {
        Other,

        Full,

        Partial,

        ExternalDispute,
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [XmlType(Namespace = "urn:ebay:apis:eBLBaseComponents")]
    public enum ReversalReasonCodeType
    {
        none,

        chargeback,

        guarantee,

        [XmlEnum("buyer-complaint")]
        buyercomplaint,

        refund,

        other,
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [XmlType(Namespace = "urn:ebay:apis:eBLBaseComponents")]
    public enum SalesVenueType
    {
        [XmlEnum("Venue-Unspecified")]
        VenueUnspecified,

        eBay,

        AnotherMarketPlace,

        OwnWebsite,

        Other,
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [XmlType(Namespace = "urn:ebay:apis:eBLBaseComponents")]
    public enum SeverityCodeType
    {
        Warning,

        Error,

        PartialSuccess,

        CustomCode,
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [XmlType(Namespace = "urn:ebay:apis:eBLBaseComponents")]
    public enum ShippingServiceCodeType
    {
        UPSGround,

        UPS3rdDay,

        UPS2ndDay,

        UPSNextDay,

        USPSPriority,

        USPSParcel,

        USPSMedia,

        USPSFirstClass,

        ShippingMethodStandard,

        ShippingMethodExpress,

        ShippingMethodNextDay,

        USPSExpressMail,

        USPSGround,

        Download,

        WillCall_Or_Pickup,

        CustomCode,
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [XmlType(Namespace = "urn:ebay:apis:eBLBaseComponents")]
    public enum SolutionTypeType
    {
        Mark,

        Sole,
    }

    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "8.0.0")]
    [XmlType(Namespace = "urn:ebay:apis:eBLBaseComponents")]
    public enum StatusChangeActionType
    {
        Cancel,

        Suspend,

        Reactivate,
    }
}
