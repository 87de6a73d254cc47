// Stand-in for Mollie.Api's resource clients (not served): each asks Mollie's REST API for its resource.
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Mollie.Api.Models;
using Mollie.Api.Models.Balance.Response;
using Mollie.Api.Models.Balance.Response.BalanceTransaction;
using Mollie.Api.Models.Chargeback.Response;
using Mollie.Api.Models.List.Response;
using Mollie.Api.Models.Order.Response;
using Mollie.Api.Models.Payment.Response;
using Mollie.Api.Models.PaymentMethod.Response;
using Mollie.Api.Models.Profile.Response;
using Mollie.Api.Models.Refund.Request;
using Mollie.Api.Models.Refund.Response;
using Mollie.Api.Models.Url;

namespace Mollie.Api.Client
{
    public class PaymentClient : BaseMollieClient
    {
        public PaymentClient(string apiKey, HttpClient httpClient = null) : base(apiKey, httpClient)
        {
        }

        /// <summary>
        /// The id goes into the path unchecked, so a null or empty id asks for "payments/" instead;
        /// Mollie.Api first checks its URL ids and throws ArgumentException when one is empty.
        /// </summary>
        public Task<PaymentResponse> GetPaymentAsync(string paymentId, bool testmode = false)
            => GetAsync<PaymentResponse>($"payments/{paymentId}" + Query(("testmode", testmode)));

        public Task<ListResponse<PaymentResponse>> GetPaymentListAsync(string from = null, int? limit = null, string profileId = null, bool testmode = false)
            => GetAsync<ListResponse<PaymentResponse>>("payments" + Query(("from", from), ("limit", limit), ("profileId", profileId), ("testmode", testmode)));

        public Task<ListResponse<PaymentResponse>> GetPaymentListAsync(UrlObjectLink<ListResponse<PaymentResponse>> url) => GetAsync(url);
    }

    public class RefundClient : BaseMollieClient
    {
        public RefundClient(string apiKey, HttpClient httpClient = null) : base(apiKey, httpClient)
        {
        }

        /// <summary>
        /// Like the payment id above, the ids here and in the order and balance-transaction calls
        /// below go unchecked into the path, where Mollie.Api checks them first.
        /// </summary>
        public Task<RefundResponse> CreatePaymentRefundAsync(string paymentId, RefundRequest refundRequest)
            => PostAsync<RefundResponse>($"payments/{paymentId}/refunds", refundRequest);

        public Task<RefundResponse> GetPaymentRefundAsync(string paymentId, string refundId, bool testmode = false)
            => GetAsync<RefundResponse>($"payments/{paymentId}/refunds/{refundId}" + Query(("testmode", testmode)));

        public Task<ListResponse<RefundResponse>> GetRefundListAsync(string from = null, int? limit = null, bool testmode = false)
            => GetAsync<ListResponse<RefundResponse>>("refunds" + Query(("from", from), ("limit", limit), ("testmode", testmode)));

        public Task<ListResponse<RefundResponse>> GetRefundListAsync(UrlObjectLink<ListResponse<RefundResponse>> url) => GetAsync(url);
    }

    public class OrderClient : BaseMollieClient
    {
        public OrderClient(string apiKey, HttpClient httpClient = null) : base(apiKey, httpClient)
        {
        }

        public Task<OrderResponse> GetOrderAsync(string orderId, bool embedPayments = false, bool embedRefunds = false, bool embedShipments = false, bool testmode = false)
        {
            var embed = string.Join(",", new[] { embedPayments ? "payments" : null, embedRefunds ? "refunds" : null, embedShipments ? "shipments" : null }.Where(x => x != null));
            return GetAsync<OrderResponse>($"orders/{orderId}" + Query(("embed", embed.Length == 0 ? null : embed), ("testmode", testmode)));
        }
    }

    public class ChargebackClient : BaseMollieClient
    {
        public ChargebackClient(string apiKey, HttpClient httpClient = null) : base(apiKey, httpClient)
        {
        }

        public Task<ListResponse<ChargebackResponse>> GetChargebackListAsync(string profileId = null, bool testmode = false)
            => GetAsync<ListResponse<ChargebackResponse>>("chargebacks" + Query(("profileId", profileId), ("testmode", testmode)));

        public Task<ListResponse<ChargebackResponse>> GetChargebackListAsync(UrlObjectLink<ListResponse<ChargebackResponse>> url) => GetAsync(url);
    }

    public class BalanceClient : BaseMollieClient
    {
        public BalanceClient(string apiKey, HttpClient httpClient = null) : base(apiKey, httpClient)
        {
        }

        public Task<ListResponse<BalanceResponse>> GetBalanceListAsync(string from = null, int? limit = null, string currency = null)
            => GetAsync<ListResponse<BalanceResponse>>("balances" + Query(("from", from), ("limit", limit), ("currency", currency)));

        public Task<ListResponse<BalanceResponse>> GetBalanceListAsync(UrlObjectLink<ListResponse<BalanceResponse>> url) => GetAsync(url);

        public Task<ListResponse<BalanceTransactionResponse>> GetBalanceTransactionListAsync(string balanceId, string from = null, int? limit = null)
            => GetAsync<ListResponse<BalanceTransactionResponse>>($"balances/{balanceId}/transactions" + Query(("from", from), ("limit", limit)));

        public Task<ListResponse<BalanceTransactionResponse>> GetBalanceTransactionListAsync(UrlObjectLink<ListResponse<BalanceTransactionResponse>> url) => GetAsync(url);
    }

    public class ProfileClient : BaseMollieClient
    {
        public ProfileClient(string apiKey, HttpClient httpClient = null) : base(apiKey, httpClient)
        {
        }

        public Task<ListResponse<ProfileResponse>> GetProfileListAsync(string from = null, int? limit = null)
            => GetAsync<ListResponse<ProfileResponse>>("profiles" + Query(("from", from), ("limit", limit)));

        public Task<ListResponse<ProfileResponse>> GetProfileListAsync(UrlObjectLink<ListResponse<ProfileResponse>> url) => GetAsync(url);
    }

    public class PaymentMethodClient : BaseMollieClient
    {
        public PaymentMethodClient(string apiKey, HttpClient httpClient = null) : base(apiKey, httpClient)
        {
        }

        public Task<ListResponse<PaymentMethodResponse>> GetAllPaymentMethodListAsync(string locale = null, Amount amount = null, bool? includeIssuers = null, bool? includePricing = null, string profileId = null)
        {
            var include = string.Join(",", new[] { includeIssuers == true ? "issuers" : null, includePricing == true ? "pricing" : null }.Where(x => x != null));
            return GetAsync<ListResponse<PaymentMethodResponse>>("methods/all" + Query(("locale", locale), ("amount[value]", amount?.Value), ("amount[currency]", amount?.Currency),
                ("include", include.Length == 0 ? null : include), ("profileId", profileId)));
        }
    }
}
