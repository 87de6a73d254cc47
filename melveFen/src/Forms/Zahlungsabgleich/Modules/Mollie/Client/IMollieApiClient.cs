/*
 * Asynchronous access to Mollie payment, refund and chargeback lists, and every call takes a
 * logger. Each list has two overloads: one without a link, and one that takes a UrlObjectLink and
 * fetches the list at that link. The second overload lets callers follow paging links from an
 * earlier ListResponse.
 */
using melveFen.Forms.Zahlungsabgleich.Logging;
using Mollie.Api.Models.Chargeback.Response;
using Mollie.Api.Models.List.Response;
using Mollie.Api.Models.Payment.Response;
using Mollie.Api.Models.Refund.Response;
using Mollie.Api.Models.Url;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Mollie.Client
{
    interface IMollieApiClient
    {
        /// <summary>
        /// Fetches the payment list without a link.
        /// </summary>
        Task<ListResponse<PaymentResponse>> GetPaymentListAsync(IZahlungsabgleichLogger logger);
        Task<ListResponse<PaymentResponse>> GetPaymentListAsync(UrlObjectLink<ListResponse<PaymentResponse>> uri, IZahlungsabgleichLogger logger);

        Task<ListResponse<RefundResponse>> GetRefundListAsync(IZahlungsabgleichLogger logger);
        Task<ListResponse<RefundResponse>> GetRefundListAsync(UrlObjectLink<ListResponse<RefundResponse>> uri, IZahlungsabgleichLogger logger);

        Task<ListResponse<ChargebackResponse>> GetChargebackListAsync(IZahlungsabgleichLogger logger);
        Task<ListResponse<ChargebackResponse>> GetChargebackListAsync(UrlObjectLink<ListResponse<ChargebackResponse>> uri, IZahlungsabgleichLogger logger);
    }
}
