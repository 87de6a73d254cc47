/*
 * Wraps a MollieApiClient and combines its list and lookup calls into detail records that pair
 * each payment, refund or chargeback with its related payment and order. Each multi-call method
 * splits progress reporting by handing every call a logger proxy that covers its share of the
 * steps. The list methods fetch items created since a start date, then look up the related records
 * item by item. An item whose lookup throws is logged as a warning and left out, so the returned
 * list can be shorter than the fetched one. Disposing this object disposes the wrapped client.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CYLATRO.Framework.Core.Tools.Logging;
using melveFen.Forms.Zahlungsabgleich.Logging;
using Mollie.Api.Models.Balance.Response.BalanceTransaction;
using Mollie.Api.Models.Chargeback.Response;
using Mollie.Api.Models.Order.Response;
using Mollie.Api.Models.Payment.Response;
using Mollie.Api.Models.PaymentMethod.Response;
using Mollie.Api.Models.Refund.Response;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Mollie.Client;

internal sealed class MollieClient : IDisposable
{
    private readonly MollieApiClient _client;

    public MollieClient(MollieApiClient client)
    {
        _client = client;
    }

    public Task TestClientAsync(IZahlungsabgleichLogger logger)
    {
        return _client.TestClientAsync(logger: logger);
    }

    public async Task<List<BalanceTransactionResponse>> GetBalanceTransactionsAsync(DateTime startDate, IZahlungsabgleichLogger logger)
    {
        return await _client.GetBalanceTransactionsAsync(startDate, logger);
    }

    public async Task<Dictionary<string, PaymentMethodResponse>> GetPaymentMethodsAsync(IZahlungsabgleichLogger logger)
    {
        return await _client.GetPaymentMethodsAsync(logger);
    }

    /// <summary>
    /// Readonly pair of a payment and the order named by its OrderId; a default value carries null
    /// fields.
    /// </summary>
    public struct PaymentDetails
    {
        public readonly PaymentResponse Payment;
        public readonly OrderResponse Order;

        public PaymentDetails(PaymentResponse payment, OrderResponse order)
        {
            Payment = payment;
            Order = order;
        }
    }

    /// <summary>
    /// The order is fetched with the payment's OrderId, so the calls run one after the other;
    /// progress is reported as step 0, then step 1, of 2.
    /// </summary>
    public async Task<PaymentDetails> GetPaymentDetailAsync(string paymentId, IZahlungsabgleichLogger logger)
    {
        var payment = await _client.GetPaymentAsync(paymentId, logger: logger.CreateProxy(ProgressRange.CreateFromSteps(0, 2)));
        var order = await _client.GetOrderAsync(payment.OrderId, logger: logger.CreateProxy(ProgressRange.CreateFromSteps(1, 2)));
        return new PaymentDetails(payment, order);
    }

    public struct RefundDetails
    {
        public readonly RefundResponse Refund;
        public readonly PaymentResponse Payment;
        public readonly OrderResponse Order;

        public RefundDetails(RefundResponse refund, PaymentResponse payment, OrderResponse order)
        {
            Refund = refund;
            Payment = payment;
            Order = order;
        }
    }

    /// <summary>
    /// Three sequential lookups, reported as steps 0, 1 and 2 of 3; paymentId selects both the
    /// refund and its payment.
    /// </summary>
    public async Task<RefundDetails> GetRefundDetailAsync(string paymentId, string refundId, IZahlungsabgleichLogger logger)
    {
        var refund = await _client.GetPaymentRefundAsync(paymentId, refundId, logger: logger.CreateProxy(ProgressRange.CreateFromSteps(0, 3)));
        var payment = await _client.GetPaymentAsync(paymentId, logger: logger.CreateProxy(ProgressRange.CreateFromSteps(1, 3)));
        var order = await _client.GetOrderAsync(payment.OrderId, logger: logger.CreateProxy(ProgressRange.CreateFromSteps(2, 3)));
        return new RefundDetails(refund, payment, order);
    }

    public async Task<List<PaymentDetails>> GetPaymentDetailsAsync(DateTime start, IZahlungsabgleichLogger logger)
    {
        // The list fetch reports as step 0 of 10, while the per-payment lookups below use ranges
        // over payments.Count.
        var payments = await _client.GetPaymentListAsync(start, logger.CreateProxy(ProgressRange.CreateFromSteps(0, 10)));
        var details = new List<PaymentDetails>();

        var count = 0;
        foreach (var payment in payments)
        {
            try
            {
                // count grows only after a successful lookup, so a failed item's step index is
                // reused: with 4 payments where the second fails, the steps are 0, 1, 1, 2 of 4.
                var order = await _client.GetOrderAsync(payment.OrderId, logger.CreateProxy(ProgressRange.CreateFromSteps(count, payments.Count)));
                details.Add(new PaymentDetails(payment, order));
                count++;
            }
            catch (Exception exception)
            {
                // Any exception from the order lookup skips this payment instead of aborting the
                // whole list.
                logger.Warning($"Zahlung {payment?.Id} ignoriert - Bestellung {payment?.OrderId} konnte nicht gefunden werden: {exception.Message}");
            }
        }
        
        return details;
    }

    public async Task<List<RefundDetails>> GetRefundDetailsAsync(DateTime startDatum, IZahlungsabgleichLogger logger)
    {
        var refunds = await _client.GetRefundListAsync(startDatum, logger.CreateProxy(ProgressRange.CreateFromSteps(0, 10)));
        var details = new List<RefundDetails>();

        var count = 0;
        foreach (var refund in refunds)
        {
            try
            {
                // Two steps per refund out of refunds.Count * 2: for the second of three refunds
                // (count 1), the payment uses step 2 and the order uses step 3 of 6.
                var payment = await _client.GetPaymentAsync(refund.PaymentId, logger.CreateProxy(ProgressRange.CreateFromSteps(count * 2, refunds.Count * 2)));
                var order = await _client.GetOrderAsync(payment?.OrderId, logger.CreateProxy(ProgressRange.CreateFromSteps(count * 2 + 1, refunds.Count * 2)));
                details.Add(new RefundDetails(refund, payment, order));
                count++;
            }
            catch (Exception exception)
            {
                // A failure in either lookup drops only this refund.
                logger.Warning($"Rückzahlung {refund?.Id} ignoriert - Fehler von der API: {exception.Message}");
            }
        }

        return details;
    }
    
    /// <summary>
    /// Unlike the two structs, this is a class with get-only properties, so instances are
    /// references and can be null.
    /// </summary>
    public sealed class ChargebackDetails
    {
        public ChargebackDetails(ChargebackResponse chargeback, PaymentResponse payment, OrderResponse order)
        {
            Chargeback = chargeback;
            Payment = payment;
            Order = order;
        }

        public ChargebackResponse Chargeback { get; }
        public PaymentResponse Payment { get; }
        public OrderResponse Order { get; }
    }

    public async Task<List<ChargebackDetails>> GetChargebackDetailsAsync(DateTime startDatum, IZahlungsabgleichLogger logger)
    {
        var chargebacks = await _client.GetChargebacksListAsync(startDatum, logger.CreateProxy(ProgressRange.CreateFromSteps(0, 10)));
        var details = new List<ChargebackDetails>();

        var count = 0;
        foreach (var chargeback in chargebacks)
        {
            try
            {
                // Uses the same two-steps-per-item progress scheme as the refund details; count
                // again advances only on success.
                var payment = await _client.GetPaymentAsync(chargeback.PaymentId, logger.CreateProxy(ProgressRange.CreateFromSteps(count * 2, chargebacks.Count * 2)));
                var order = await _client.GetOrderAsync(payment?.OrderId, logger.CreateProxy(ProgressRange.CreateFromSteps(count * 2 + 1, chargebacks.Count * 2)));
                details.Add(new ChargebackDetails(chargeback, payment, order));
                count++;
            }
            catch (Exception exception)
            {
                logger.Warning($"Rückbuchung {chargeback?.Id} ignoriert - Fehler von der API: {exception.Message}");
            }
        }

        return details;
    }

    public Task<RefundResponse> CreateRefundAsync(string paymentId, decimal amount, string currency,
        string description, string idempotencyKey, IZahlungsabgleichLogger logger)
    {
        // Forwards all arguments unchanged, including idempotencyKey; no detail lookups or
        // progress split happen here.
        return _client.CreatePaymentRefundAsync(paymentId, amount, currency, description, idempotencyKey,
            logger: logger);
    }

    public void Dispose()
    {
        _client?.Dispose();
    }
}
