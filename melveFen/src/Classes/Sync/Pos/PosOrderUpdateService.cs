/*
 * Records the payments and the delivery that a point-of-sale order reports against an existing
 * sales order, and wraps each outcome in a PosBestellungResult with the status text "OK",
 * "WARNING" or "ERROR" and a message. PayAuftrag first skips orders without payments or with
 * payments already booked for the same external order number. It then builds and saves one payment
 * per new entry through the payment builder service, and afterwards creates and outputs the
 * invoice. DeliverAuftrag hands the order to a DeliveryStep. Both methods catch every exception
 * and report it through the result instead of throwing.
 */
using System;
using System.Linq;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Verkauf;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Database;
using CYLATRO.Database.Entities.Dbo;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;
using melveFen.ControllerClasses.Connector.Abgleich.SaveClasses;
using melveFen.Classes.Sync.PosOrderSteps;
using CYLATRO.Wawi.Sync.Core.Domain.Pos.Calls;
using CYLATRO.Wawi.Sync.Core.Logging;
using CYLATRO.Wawi.Sync.Core.Services.Pos;
using CYLATRO.Wawi.Sync.Core.Services.Pos.Order;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices.Builder.Zahlung;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Zahlungen;

namespace melveFen.Classes.Sync.Pos
{
    internal class PosOrderUpdateService
    {
        /// <summary>
        /// Only DeliverAuftrag uses the connection, through the DeliveryStep it creates.
        /// </summary>
        private readonly IDatabaseConnection _connection;
        private readonly int                 _shopSubShopId;
        private readonly PosLogger           _logger;
        /// <summary>
        /// Used both for the DeliveryStep and for the invoice output in PayAuftrag.
        /// </summary>
        private readonly int                 _shopId;

        internal PosOrderUpdateService(PosLogger logger, int shopId, IDatabaseConnection connection, int shopSubShopId)
        {
            _logger = logger;
            _shopId = shopId;
            _connection = connection;
            _shopSubShopId = shopSubShopId;
        }

        internal PosBestellungResult PayAuftrag(OrderEntity orderEntity, int auftragKey)
        {
            var result = new PosBestellungResult { ExternalOrderId = orderEntity.ExternalOrderNumber };

            var auftragsKey = new VerkaufAuftragKey(auftragKey);

            try
            {
                if(orderEntity.Payments == null || !orderEntity.Payments.Any())
                {
                    result.Status  = "WARNING";
                    result.Message = "Es wurden keine Zahlungen gesendet";
                    _logger.Debug($"(PosOrderUpdateService.PayAuftrag) Auftrag {orderEntity.OrderNumber} hat keine Zahlungen");
                    return result;
                }

                // Only ids above zero are looked up, so entries with PaymentId 0 never match an
                // existing payment and are always booked in the loop below.
                var paymentIds = orderEntity.Payments.Where(item => item.PaymentId > 0).Select(item => item.PaymentId).ToList();

                // Prüfen, ob Zahlungen bereits vorhanden sind
                var existierendeZahlungen = cylatroZahlungList.FindByZahlungenAndAuftragId(paymentIds, auftragKey);
                // If any payment found for these ids belongs to an order with the same external
                // number (case ignored), the whole call stops with a warning and nothing is
                // booked, invoiced or output.
                if(existierendeZahlungen.Any(item => item.Auftrag.cExterneAuftragsnummer.Equals(orderEntity.ExternalOrderNumber, StringComparison.OrdinalIgnoreCase)))
                {
                    result.Status  = "WARNING";
                    result.Message = "Es darf keine weitere Zahlung für den Auftrag erstellt werden";
                    return result;
                }

                var service = this.GetDependencyResolver().GetInstance<IZahlungenActionService>();

                // Entries whose PaymentId equals the kZahlung of a payment found above are
                // skipped. If every entry is skipped, the code still goes on to report OK and
                // create the invoice.
                foreach(var payment in orderEntity.Payments.Where(item => existierendeZahlungen.Select(element => element.kZahlung).Contains(item.PaymentId) == false))
                {
                    // The open amount is read again for each payment, before that payment is
                    // saved, and is passed to WithOffenerBetragSynchronisation below.
                    var offenerBetrag = service.GetOffenenAuftragswert(auftragsKey);

                    _logger.Debug($"(PosOrderUpdateService.PayAuftrag) Speichere Zahlung ({payment.Amount:F2}) zu Auftrag {orderEntity.OrderNumber}");

                    // The payment's own method name takes precedence. For example, an empty
                    // PaymentMethodName on the payment with "Bar" on the order gives "Bar".
                    var posZahlungsartName = string.IsNullOrEmpty(payment.PaymentMethodName) ? orderEntity.PaymentMethodName : payment.PaymentMethodName;

                    var zahlungsArt = new ZahlungsartHelper().GetZahlungsart(posZahlungsartName);

                    // A non-empty VoucherUsageId makes this a voucher redemption, which picks the
                    // voucher payment type and adds the redemption entity below.
                    var isGutscheinEinloesung = string.IsNullOrEmpty(payment.VoucherUsageId) == false;

                    // Without its own ExternalTransactionId, the payment uses the order's external
                    // number as the transaction id.
                    var payTransactionId = string.IsNullOrEmpty(payment.ExternalTransactionId) ? orderEntity.ExternalOrderNumber : payment.ExternalTransactionId;

                    var zahlungBuilder = service
                        .GetZahlungBuilder()
                        .CreateNew(isGutscheinEinloesung ? Zahlungstyp.VoucherEinloesung : Zahlungstyp.Regulaer)
                        .AssignToAuftrag(auftragsKey)
                        .WithBetrag(payment.Amount)
                        .WithZahlungsart(new ZahlungsartKey(zahlungsArt.kZahlungsart))
                        .WithZahlungsartName(posZahlungsartName)
                        .WithoutZahlungsartBuchungskonto()
                        .WithDatumNow()
                        .WithAktuellerBenutzer()
                        .WithHinweis("Erstellt durch CYLATRO-POS")
                        .WithTransaktionsId(payTransactionId);

                    if(isGutscheinEinloesung)
                    {
                        // The redemption is dated to the order's CreationDate, while the payment
                        // itself gets the current date from WithDatumNow.
                        var voucherEinloesungenEntity = new VoucherEinloesungenEntity { AuftragKey = auftragsKey, Eingeloest = orderEntity.CreationDate, VoucherId = payment.VoucherId, UsageId = payment.VoucherUsageId, Amount = payment.Amount, ZahlungsartId = zahlungsArt.kZahlungsart };

                        zahlungBuilder = zahlungBuilder.WithVoucherEinloesung(voucherEinloesungenEntity);
                    }

                    // ThrowOnError turns a failed save into an exception for the catch below.
                    // Payments later in the list are then not processed, and the invoice steps are
                    // skipped.
                    zahlungBuilder
                        .WithSaveToDatabase()
                        .WithVerteilungAufOffeneVorgaenge()
                        .WithOffenerBetragSynchronisation(auftragsKey, offenerBetrag)
                        .NotifyWorkflows()
                        .SendEmailZahlungsbestaetigung(false)
                        .BuildAndSave()
                        .ThrowOnError();

                    _logger.Debug($"(PosOrderUpdateService.PayAuftrag) Zahlung ({payment.Amount:F2}) zu Auftrag {orderEntity.OrderNumber} gespeichert");
                }

                // The status is set to OK before the invoice steps. If either of them throws, the
                // catch overwrites it with ERROR.
                result.Status  = "OK";
                result.Message = string.Empty;

                var orderSettings = new PosOrderSettingsService(orderEntity.Settings);
                // The invoice is created first and then output, both using the settings sent with
                // the order.
                PosInvoiceService.CreateInvoice(orderSettings, auftragKey, _logger);
                PosInvoiceService.Ausgabe(orderSettings, _shopId, auftragKey, _logger);
            }
            catch(Exception ex)
            {
                result.Status  = "ERROR";
                result.Message = ex.Message;

                _logger.Debug("Es ist zu einem Fehler gekommen.", orderEntity);
                _logger.Error(ex.Message);
            }

            return result;
        }

        /// <summary>
        /// Delivery runs entirely in DeliveryStep.Run. Any exception it throws becomes an ERROR
        /// result carrying the exception message.
        /// </summary>
        internal PosBestellungResult DeliverAuftrag(OrderEntity orderEntity, cylatroAuftrag auftrag)
        {
            var result = new PosBestellungResult { ExternalOrderId = orderEntity.ExternalOrderNumber };

            try
            {
                var delivery = new DeliveryStep(_connection, _logger, _shopId, _shopSubShopId);
                delivery.Run(auftrag, orderEntity);

                result.Status  = "OK";
                result.Message = string.Empty;
            }
            catch(Exception exception)
            {
                result.Status  = "ERROR";
                result.Message = exception.Message;

                _logger.Debug("Es ist zu einem Fehler gekommen.", orderEntity);
                _logger.Error(exception.Message);
            }

            return result;
        }
    }
}
