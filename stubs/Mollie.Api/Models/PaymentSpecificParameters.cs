// Stand-in for Mollie.Api's payments by method (not served): the details Mollie gives a payment of each method.
using Mollie.Api.Models;
namespace Mollie.Api.Models.Payment.Response.PaymentSpecificParameters
{
    public class BancontactPaymentResponse : PaymentResponse
    {
        public BancontactPaymentResponseDetails Details { get; set; }
    }

    public class BancontactPaymentResponseDetails
    {
        public string ConsumerName { get; set; }

        public string ConsumerAccount { get; set; }

        public string ConsumerBic { get; set; }

        public string FailureReason { get; set; }
    }

    public class BankTransferPaymentResponse : PaymentResponse
    {
        public BankTransferPaymentResponseDetails Details { get; set; }
    }

    public class BankTransferPaymentResponseDetails
    {
        public string ConsumerName { get; set; }

        public string ConsumerAccount { get; set; }

        public string ConsumerBic { get; set; }

        public string BillingEmail { get; set; }
    }

    public class BelfiusPaymentResponse : PaymentResponse
    {
        public BelfiusPaymentResponseDetails Details { get; set; }
    }

    public class BelfiusPaymentResponseDetails
    {
        public string ConsumerName { get; set; }

        public string ConsumerAccount { get; set; }

        public string ConsumerBic { get; set; }
    }

    public class CreditCardPaymentResponse : PaymentResponse
    {
        public CreditCardPaymentResponseDetails Details { get; set; }
    }

    public class CreditCardPaymentResponseDetails
    {
        public string CardHolder { get; set; }

        public string CardFingerprint { get; set; }

        public string FailureReason { get; set; }

        public string FailureMessage { get; set; }
    }

    public class GiftcardPaymentResponse : PaymentResponse
    {
        public GiftcardPaymentResponseDetails Details { get; set; }
    }

    public class GiftcardPaymentResponseDetails
    {
        public string VoucherNumber { get; set; }
    }

    public class IdealPaymentResponse : PaymentResponse
    {
        public IdealPaymentResponseDetails Details { get; set; }
    }

    public class IdealPaymentResponseDetails
    {
        public string ConsumerName { get; set; }

        public string ConsumerAccount { get; set; }

        public string ConsumerBic { get; set; }
    }

    public class KbcPaymentResponse : PaymentResponse
    {
        public KbcPaymentResponseDetails Details { get; set; }
    }

    public class KbcPaymentResponseDetails
    {
        public string ConsumerName { get; set; }

        public string ConsumerAccount { get; set; }

        public string ConsumerBic { get; set; }
    }

    public class PayPalPaymentResponse : PaymentResponse
    {
        public PayPalPaymentResponseDetails Details { get; set; }
    }

    public class PayPalPaymentResponseDetails
    {
        public string ConsumerName { get; set; }

        public string ConsumerAccount { get; set; }

        public Amount PaypalFee { get; set; }
    }

    public class PaySafeCardPaymentResponse : PaymentResponse
    {
        public PaySafeCardPaymentResponseDetails Details { get; set; }
    }

    public class PaySafeCardPaymentResponseDetails
    {
        public string CustomerReference { get; set; }
    }

    public class PointOfSalePaymentResponse : PaymentResponse
    {
        public PointOfSalePaymentResponseDetails Details { get; set; }
    }

    public class PointOfSalePaymentResponseDetails
    {
        public string TerminalId { get; set; }
    }

    public class SepaDirectDebitResponse : PaymentResponse
    {
        public SepaDirectDebitPaymentResponseDetails Details { get; set; }
    }

    public class SepaDirectDebitPaymentResponseDetails
    {
        public string ConsumerName { get; set; }

        public string ConsumerAccount { get; set; }

        public string ConsumerBic { get; set; }

        public string BankReasonCode { get; set; }

        public string BankReason { get; set; }

        public string EndToEndIdentifier { get; set; }

        public string TransferReference { get; set; }
    }

    public class SofortPaymentResponse : PaymentResponse
    {
        public SofortPaymentResponseDetails Details { get; set; }
    }

    public class SofortPaymentResponseDetails
    {
        public string ConsumerName { get; set; }

        public string ConsumerAccount { get; set; }

        public string ConsumerBic { get; set; }
    }
}
