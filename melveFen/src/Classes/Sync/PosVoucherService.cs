/*
 * Prints the vouchers sold in an order on the shop's voucher printer when PrintVoucher is set.
 * Each order item becomes one voucher output, holding one entry per serial number of its matching
 * order position. Any exception, including one raised while the lazy Select is enumerated during
 * printing, is caught and logged with the order number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Wawi.Sync.Core.Logging;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Verkauf;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Sync.Core.Services.Pos;
using CYLATRO.Wawi.Sync.Core.Services.Pos.Order;
using CYLATRO.Wawi.VoucherCloud.Core.Contracts;

namespace melveFen.Classes.Sync
{
    public static class PosVoucherService
    {
        public static void Ausgabe(
            PosOrderSettingsService settingsService,
            int shopId,
            cylatroAuftrag auftrag,
            OrderEntity orderEntity,
            PosLogger logger)
        {
            try
            {
                if (!settingsService.PrintVoucher)
                {
                    return;
                }

                var voucherAusgabeService = ObjectExtensions.DefaultDependencyResolver.GetInstance<IVoucherCloudAusgabeService>();

                // Select is lazy, so CreateVoucherAusgabe runs for each item only once
                // PrintVoucher enumerates the sequence, still inside the try block.
                var cylatroVoucherAusgaben = orderEntity.OrderItems.Select(item => voucherAusgabeService.CreateVoucherAusgabe(new VerkaufAuftragPositionKey(item.AuftragPositionId), CreateVoucherCompleteAusgabeLiteList(voucherAusgabeService, item, auftrag.Positionen, orderEntity.CurrencyIso)));

                voucherAusgabeService.PrintVoucher(cylatroVoucherAusgaben,
                    new drameTor(shopId).cGutscheinDrucker);
            }
            catch (Exception exception)
            {
                logger.Error($"Fehler beim Drucken des Gutscheins aus Auftrag {auftrag.cAuftragsNr}", exception);
            }
        }

        private static IList<IVoucherCompleteAusgabeLite> CreateVoucherCompleteAusgabeLiteList(IVoucherCloudAusgabeService voucherAusgabeService, CustomerOrderItem item, cylatroAuftragpositionList positions, string currencyIso)
        {
            // The order item is matched to the order position through kBestellPos. An item without
            // a matching position yields an empty list rather than an error.
            var cylatroPosition = positions.FirstOrDefault(element => element.kBestellPos == item.OrderPositionId);
            if (cylatroPosition == null)
            {
                return new List<IVoucherCompleteAusgabeLite>();
            }

            // One entry per serial number, all sharing the item's voucher data and the order
            // currency. A position with three serial numbers gives three entries with the same
            // amount and code.
            return cylatroPosition.Seriennummern.Select(seriennummer => voucherAusgabeService.CreateVoucherCompleteAusgabeLite(
                item.VoucherCompleteData.Amount,
                item.VoucherCompleteData.Batch,
                item.VoucherCompleteData.Code,
                item.VoucherCompleteData.Pin,
                item.VoucherCompleteData.VoucherId,
                item.VoucherCompleteData.ValidUntil,
                seriennummer.Seriennummer,
                currencyIso)).ToList();
        }
    }
}
