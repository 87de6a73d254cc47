/*
 * Creates invoices for sales orders and sends them to output according to the settings service.
 * CreateInvoice makes the invoice. Each Ausgabe overload checks RechnungAusgeben and then outputs
 * every invoice of the order. The key-based overload loads the order and delegates to the
 * order-based one. The connection overload passes its connection into each output element.
 */
using System;
using System.Linq;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Verkauf;
using CYLATRO.Ausgabe;
using CYLATRO.Ausgabe.Elemente;
using CYLATRO.Ausgabe.Einstellungen;
using CYLATRO.Database;
using melveFen.Classes.Ausgabe.Elemente;
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Sync.Core.Logging;
using CYLATRO.Wawi.Sync.Core.Services.Pos;

namespace melveFen.Classes.Sync
{
    /// <summary>
    /// Provides methods to create bills
    /// </summary>
    public static class PosInvoiceService
    {
        public static void CreateInvoice(PosOrderSettingsService settingsService, int auftragKey, PosLogger logger)
        {
            // The invoice is only attempted when CreateBill is set. Success is logged with the new
            // invoice key, and a failed TryCreate is silent.
            if (settingsService.CreateBill && new solsaTecEx.RechnungCreator().TryCreate(auftragKey, out int newInvoiceKey))
            {
                logger.Information($"Rechnung mit der Id {newInvoiceKey} zur AuftragsId {auftragKey} erzeugt.");
            }
        }
        
        /// <summary>
        /// Provides access to output of bills
        /// </summary>
        /// <param name="shopId">The shop</param>
        /// <param name="auftragKey">The sales order</param>
        public static void Ausgabe(
            PosOrderSettingsService settingsService,
            int shopId, 
            int auftragKey, 
            PosLogger logger)
        {
            if (settingsService.RechnungAusgeben)
            {
                // Loads the order from its key and hands it to the overload without a connection.
                Ausgabe(settingsService,
                    shopId,
                    new cylatroAuftrag(auftragKey),
                    logger);
            }
        }

        /// <summary>
        /// Provides access to output of bills
        /// </summary>
        /// <param name="shopId">The shop</param>
        /// <param name="auftrag">The sales order</param>
        public static void Ausgabe(
            PosOrderSettingsService settingsService,
            int shopId, 
            cylatroAuftrag auftrag, 
            PosLogger logger)
        {
            if (settingsService.RechnungAusgeben)
            {
                var shop = new drameTor(shopId);
                // Each invoice is output on its own. A failure is logged with its invoice number,
                // and the loop goes on with the next one.
                foreach (var invoice in auftrag.Rechnungen)
                {
                    try
                    {
                        var ausgabeEinstellungen = new AusgabeEinstellungen(
                            new RechnungAusgabeElement(invoice),
                            settingsService.GetRechnungAusgabeModus());
                        if (settingsService.PrintBill)
                        {
                            // Picks the available printer whose name matches the shop's receipt
                            // printer exactly. If none matches, FirstOrDefault leaves Drucker1
                            // null.
                            ausgabeEinstellungen.Drucken.Drucker1 =
                                ausgabeEinstellungen.Drucken.VerfügbareDrucker
                                    .FirstOrDefault(item => item.Name.Equals(shop.cBelegDrucker));
                        }

                        // Execute gets a new output element for the same invoice, not the one held
                        // by the settings.
                        Classes.Ausgabe.AusgabeController.Instance.Execute(
                            new RechnungAusgabeElement(invoice), ausgabeEinstellungen);
                    }
                    catch (Exception knownException)
                    {
                        logger.Error("Fehler beim Drucken der Rechnung "+invoice.cRechnungsNr, knownException);
                    }
                }
            }
        }
        
        /// <summary>
        /// Provides access to output of bills
        /// </summary>
        /// <param name="shopId">The shop</param>
        /// <param name="auftrag">The sales order</param>
        public static void Ausgabe(            
            PosOrderSettingsService settingsService,
            int shopId, 
            cylatroAuftrag auftrag, 
            PosLogger logger,
            IDatabaseConnection connection)
        {
            if (settingsService.RechnungAusgeben)
            {
                var shop = new drameTor(shopId);
                foreach (var invoice in auftrag.Rechnungen)
                {
                    try
                    {
                        // Both the settings element and the element handed to Execute below get
                        // the passed connection.
                        var ausgabeEinstellungen = new AusgabeEinstellungen(
                            new RechnungAusgabeElement(invoice, connection),
                            settingsService.GetRechnungAusgabeModus());
                        if (settingsService.PrintBill)
                        {
                            ausgabeEinstellungen.Drucken.Drucker1 =
                                ausgabeEinstellungen.Drucken.VerfügbareDrucker
                                    .FirstOrDefault(item => item.Name.Equals(shop.cBelegDrucker));
                        }

                        Classes.Ausgabe.AusgabeController.Instance.Execute(
                            new RechnungAusgabeElement(invoice, connection), ausgabeEinstellungen);
                    }
                    catch (Exception knownException)
                    {
                        // Only the failing invoice is skipped. The remaining invoices of the order
                        // are still output.
                        logger.Error("Fehler beim Drucken der Rechnung "+invoice.cRechnungsNr, knownException);
                    }
                }
            }
        }
    }
}
