/*
 * Extension methods on IMollieApiClient that collect payments, refunds or chargebacks created at
 * or after a start time by walking the API's paged lists through Links.Next. Each method fetches
 * the first page and keeps only the items whose creation time is not before start. It then follows
 * next links only while the previous page added at least one item. A page that contributes nothing
 * therefore ends paging, even if later pages could still hold matches.
 */
using Mollie.Api.Models.Chargeback.Response;
using Mollie.Api.Models.List.Response;
using Mollie.Api.Models.Payment.Response;
using Mollie.Api.Models.Refund.Response;
using melveFen.Forms.Zahlungsabgleich.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Mollie.Client;

internal static class MollieApiClientExtensions
{
    public static async Task<List<PaymentResponse>> GetPaymentListAsync(
        this IMollieApiClient client,
        DateTime start,
        IZahlungsabgleichLogger logger)
    {
        var payments = new List<PaymentResponse>();
        var lastCount = 0;
        var list = await client.GetPaymentListAsync(logger: logger);
        payments.AddRange(list.Items.Where(payment => payment.CreatedAt >= start));
        // Example: page one adds 3 items (lastCount 0, count 3), so page two is fetched; if page
        // two adds none, count stays 3, equals lastCount, and the loop stops. If the first page
        // adds nothing, 0 equals 0 and no further page is requested.
        while (payments.Count != lastCount && list.Links.Next != null)
        {
            lastCount = payments.Count;
            list = await client.GetPaymentListAsync(list.Links.Next, logger: logger);
            payments.AddRange(list.Items.Where(payment => payment.CreatedAt >= start));
        }

        return payments;
    }

    public static async Task<List<RefundResponse>> GetRefundListAsync(
        this IMollieApiClient client,
        DateTime start,
        IZahlungsabgleichLogger logger)
    {
        var refunds = new List<RefundResponse>();
        var lastCount = 0;
        var list = await client.GetRefundListAsync(logger);
        // A refund without CreatedAt is compared as DateTime.MinValue, so it is dropped unless
        // start is DateTime.MinValue itself.
        refunds.AddRange(list.Items.Where(refund => refund.CreatedAt.GetValueOrDefault(DateTime.MinValue) >= start));
        while (refunds.Count != lastCount && list.Links.Next != null)
        {
            lastCount = refunds.Count;
            list = await client.GetRefundListAsync(list.Links.Next, logger);
            refunds.AddRange(list.Items.Where(refund =>
                refund.CreatedAt.GetValueOrDefault(DateTime.MinValue) >= start));
        }

        return refunds;
    }

    public static async Task<List<ChargebackResponse>> GetChargebacksListAsync(
        this IMollieApiClient client,
        DateTime start,
        IZahlungsabgleichLogger logger)
    {
        var chargebacks = new List<ChargebackResponse>();
        var lastCount = 0;
        var list = await client.GetChargebackListAsync(logger);
        chargebacks.AddRange(list.Items.Where(chargeback => chargeback.CreatedAt >= start));
        while (chargebacks.Count != lastCount && list.Links.Next != null)
        {
            lastCount = chargebacks.Count;
            list = await client.GetChargebackListAsync(list.Links.Next, logger);
            chargebacks.AddRange(list.Items.Where(chargeback => chargeback.CreatedAt >= start));
        }

        return chargebacks;
    }
}
