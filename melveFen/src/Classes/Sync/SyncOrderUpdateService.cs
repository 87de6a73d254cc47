/*
 * Books the payments of a point-of-sale order against an existing order record, identified by
 * auftragKey, and then creates and outputs that order's invoice. PayAuftrag first refuses orders
 * without payments or whose payments are already recorded under the same external order number. It
 * then turns each remaining payment into a payment model, with a voucher redemption when a voucher
 * usage id is present, and books it. Every outcome, including exceptions, is returned as a
 * PosBestellungResult rather than thrown.
 */
using System;
using System.Linq;
using melveFen.Classes.Verkaufsverwaltung.ZahlungSetzen;
using prireTec.classes.ConnectorClasses.SaveClasses.Stuff;
using prireTec.classes.solsaTec;
using CYLATRO.Database.Entities.Dbo;
using lanvaFen;
using lanvaFen.Logging;
using CYLATRO.Wawi.Sync.Core.Domain.Pos.Calls;
using CYLATRO.Wawi.Sync.Core.Logging;
using CYLATRO.Wawi.Sync.Core.Models;
using CYLATRO.Wawi.Sync.Core.Services.Pos;
using CYLATRO.Wawi.Sync.Core.Services.Pos.Order;

namespace melveFen.Classes.Sync
{
    internal class SyncOrderUpdateService
    {
        private readonly PosLogger log;
        /// <summary>
        /// Passed only to invoice output, so invoices are produced for the shop this service was
        /// created with.
        /// </summary>
        private readonly int shopId;

        internal SyncOrderUpdateService(PosLogger logger, int shopId)
        {
            this.log = logger;
            this.shopId = shopId;
        }

        /// <summary>
        /// The result always carries the external order number; Status ends as either the Exception
        /// or the NoException id.
        /// </summary>
        internal PosBestellungResult PayAuftrag(OrderEntity orderEntity, int auftragKey)
        {
            var payOrderResult = new PosBestellungResult { ExternalOrderId = orderEntity.ExternalOrderNumber };
            try
            {
                if (orderEntity.Payments == null || orderEntity.Payments.Any() == false)
                {
                    payOrderResult.Status = Result.Exception.Id;
                    payOrderResult.Message = "The action didn't contain any payment";
                    log.Debug("The order # " + orderEntity.OrderNumber + " doesn't contains any payment and can’t be paid.");
                }
                else
                {
                    // Check if payments for this order exist already
                    var existierendeZahlungen = cylatroZahlungList.FindByZahlungenAndAuftragId(orderEntity.Payments.Where(item => item.PaymentId > 0).Select(item => item.PaymentId).ToList(), auftragKey);
                    // One matching payment is enough to refuse the whole order, so nothing is
                    // booked and no invoice is made. Payments with PaymentId of zero or less are
                    // not part of the lookup, so they can never cause this refusal.
                    if (existierendeZahlungen.Any(item => string.Equals(item.cExternalTransactionId, orderEntity.ExternalOrderNumber, StringComparison.InvariantCultureIgnoreCase)))
                    {
                        payOrderResult.Status = Result.Exception.Id;
                        payOrderResult.Message = "Order already contains payments, cannot process.";
                        return payOrderResult;
                    }

                    // Payments whose id already exists on the order under another external number
                    // are skipped. For example, with payment ids 5 and 0 and an existing payment
                    // 5, only the payment with id 0 is booked.
                    foreach (var payment in orderEntity.Payments.Where(item => !existierendeZahlungen.Select(element => element.kZahlung).Contains(item.PaymentId)))
                    {
                        log.Debug($"Add new payment of { payment.Amount } to the existing order { orderEntity.OrderNumber }");
                        // The payment's own method name wins, and the order-level name is the
                        // fallback when it is null or empty.
                        string paymentMethodName = !string.IsNullOrEmpty(payment.PaymentMethodName) ? payment.PaymentMethodName : orderEntity.PaymentMethodName;
                        var paymentMethod = new ZahlungsartHelper().GetZahlungsart(paymentMethodName);
                        // A voucher usage id sets the voucher payment type and makes the payment
                        // carry a redemption record.
                        bool hasVoucherUsage = !string.IsNullOrEmpty(payment.VoucherUsageId);
                        var zahlung = new cylatroZahlung
                        {
                            kBestellung = auftragKey,
                            fBetrag = (double) payment.Amount,
                            cName = paymentMethodName,
                            kZahlungsart = paymentMethod.kZahlungsart,
                            dDatum = DateTime.Now,
                            cHinweis = "Online payment via Pickepos.",
                            cExternalTransactionId = orderEntity.ExternalOrderNumber,
                            nZahlungstyp = hasVoucherUsage ? cylatroZahlung.Zahlungstyp.Voucher : cylatroZahlung.Zahlungstyp.KeinForm
                        };
                        var model = new ZahlungModel(zahlung);
                        if (hasVoucherUsage)
                        {
                            // The redemption reuses the payment's amount, order key and date, so
                            // the two records stay consistent.
                            model.VoucherEinloesung = new VoucherEinloesungenEntity
                            {
                                Amount = payment.Amount,
                                AuftragId = zahlung.kBestellung,
                                VoucherId = payment.VoucherId,
                                UsageId = payment.VoucherUsageId,
                                Eingeloest = zahlung.dDatum,
                                ZahlungsartId = zahlung.Zahlungsart.kZahlungsart
                            };
                        }

                        // Books the payment without sending a payment mail.
                        ZahlungSetzenController.ZahlungSetzen(model, ZahlungSetzenController.ZahlungsmailSendenModus.ZahlungsmailNichtSenden);
                        log.Debug($"{payment.Amount} was paid for the order { orderEntity.OrderNumber }.");
                    }

                    // Success is set before invoicing, so an exception from invoice creation or
                    // output still turns the result into a failure.
                    payOrderResult.Status = Result.NoException.Id;
                    payOrderResult.Message = "";

                    var posSettingService = new PosOrderSettingsService(orderEntity.Settings);
                    PosInvoiceService.CreateInvoice(posSettingService, auftragKey, log);
                    PosInvoiceService.Ausgabe(posSettingService, shopId, auftragKey, log);
                }
            }
            catch (Exception ex)
            {
                // Payments booked earlier in the loop are not undone here.
                payOrderResult.Status = Result.Exception.Id;
                payOrderResult.Message = ex.Message;

                log.Debug("Order details: ", orderEntity);
                log.Error(ex.Message);
            }

            return payOrderResult;
        }
    }
}
