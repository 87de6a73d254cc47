/*
 * Corrects stock for POS orders that match FindByPlattformAndKomplettausgeliefert(7, 0). Run loads
 * those orders, reads the shop's default warehouse once, and walks the orders on one shared
 * connection. For each order it first runs FalbackAddress, which creates any missing order
 * delivery or invoice address from the customer's first delivery address. It then runs a
 * DeliveryStep with an OrderEntity built from the order's positions. Errors are traced, not
 * rethrown: a failure on one order skips only that order, and any other failure ends the run
 * quietly.
 */
using System;
using System.Linq;
using prireTec.classes.solsaTec.Verkauf;
using CYLATRO.Database;
using CYLATRO.Wawi.Sync.Core.Logging;
using CYLATRO.Wawi.Sync.Core.Services.Pos.Order;
using CYLATRO.Shared.Annotations;
using melveFen.Classes.Sync.PosOrderSteps;
using melveFen.Classes.Update.Interface;
using prireTec;
using prireTec.classes.solsaTec;
using CYLATRO.Data.Contracts.TransferObjects.Sync;

namespace melveFen.Classes.Update.Tasks.NachdemUpdate
{
    [UsedImplicitly]
    public class BestandskorrekturPosauftrag : IPostVersionedUpdateTask
    {
        public int Sort => 0;

        public Version StartVersion => new Version(1, 5, 46, 2);

        /// <summary>
        /// The outer try covers everything, including the progress title and the order query. The
        /// caller of Run therefore never sees an exception from this task.
        /// </summary>
        public void Run(IUpdateProgress updateProgress, IMeldungsFramework meldungsFramework)
        {
            try
            {
                // The title is set before the order query, so it shows even when there is nothing
                // to correct.
                updateProgress.Titel = "Bestandskorrektur für unversendete und suchaendernde Pos Aufträge";

                var currentOrders = cylatroAuftragList.FindByPlattformAndKomplettausgeliefert(7, 0);
                // Guard clause
                if (!currentOrders.Any())
                {
                    return;
                }

                // One connection serves the warehouse read and every DeliveryStep, and it is
                // disposed only after the last order.
                using (var connectionManager = DbConnectionManager.Current.GetDatabaseConnection())
                {
                    // The warehouse is read once and the same kLager goes to every order's step,
                    // whatever shop the order belongs to.
                    var kLager = connectionManager.ExecuteScalar<int>("SELECT kLagerDefaultShop FROM dbo.tEinstellungen WITH(NOLOCK)", null, default, 7200);
                    foreach (var currentOrder in currentOrders)
                    {
                        // Each order has its own try, so an exception is traced with that order's
                        // kAuftrag and the loop moves on to the next order.
                        try
                        {

                            #region TF-379 - Sicherstellen, dass die zwei Adressen auch in die Tabelle tAuftragAdresse geschrieben werden.

                            // Addresses are completed before the delivery step, so a failure here
                            // skips the delivery step for that order.
                            FalbackAddress(currentOrder);

                            #endregion

                            // A new silent logger is created for each order and disposed once that
                            // order's step has run.
                            using (var _posLogger = LoggerFactory.CreateSilentPos(SyncCallType.Miscellaneous, typeof(BestandskorrekturPosauftrag)))
                            {
                                var newStep = new DeliveryStep(connectionManager, _posLogger,
                                    currentOrder.Shop.kShop, kLager);

                                // The OrderEntity carries only the external number and the items.
                                // Settings stays null, and a position without kArtikel is sent
                                // with ProductId 0.
                                newStep.Run(currentOrder, new OrderEntity
                                {
                                    ExternalOrderNumber = currentOrder.cExterneAuftragsnummer,
                                    Settings = null,
                                    OrderItems = currentOrder.Positionen
                                        .Select(item => new CustomerOrderItem
                                        {
                                            ProductId = item.kArtikel ?? 0,
                                            OrderPositionId = item.kBestellPos,
                                            Quantity = item.Menge,
                                        })
                                        .ToList()
                                });
                            }
                        }
                        catch (Exception exception)
                        {
                            // log and continue with the next order on Errors
                            System.Diagnostics.Trace.TraceError($"Bestandskorrektur Posauftrag {currentOrder.kAuftrag}: {exception}");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                //log and continue on Errors
                System.Diagnostics.Trace.TraceError($"Bestandskorrektur Posauftrag: {ex}");
            }
        }

        /// <summary>
        /// Checks the delivery and invoice addresses independently. Each one is saved as a new
        /// order address only when its kAuftrag is 0 or less, so an order with both addresses set
        /// is left unchanged.
        /// </summary>
        private void FalbackAddress(cylatroAuftrag currentOrder)
        {
            // A kAuftrag of 0 or less on the delivery address leads to a new row with nTyp 0 for
            // this order.
            if (currentOrder.Lieferadresse.kAuftrag <= 0)
            {
                // A customer without delivery addresses gets an empty cylatroAdresse here. The new
                // row then copies its unset fields, but kAuftrag and Kunde still come from the
                // order.
                var currentDeliveryAddress = currentOrder.Kunde.Lieferadressen.FirstOrDefault() ?? new cylatroAdresse();
                var newDeliveryAddress = new prireTec.classes.solsaTec.Verkauf.cylatroAuftragadresse
                {
                    cAdressZusatz = currentDeliveryAddress.cAdressZusatz,
                    cAnrede = currentDeliveryAddress.cAnrede,
                    cBundesland = currentDeliveryAddress.cBundesland,
                    cFax = currentDeliveryAddress.cFax,
                    cFirma = currentDeliveryAddress.cFirma,
                    cISO = currentDeliveryAddress.cISO,
                    cLand = currentDeliveryAddress.cLand,
                    cMail = currentDeliveryAddress.cMail,
                    cMobil = currentDeliveryAddress.cMobil,
                    cName = currentDeliveryAddress.cName,
                    cOrt = currentDeliveryAddress.cOrt,
                    cPLZ = currentDeliveryAddress.cPLZ,
                    cPostID = currentDeliveryAddress.cPostID,
                    cStrasse = currentDeliveryAddress.cStrasse,
                    cTel = currentDeliveryAddress.cTel,
                    cTitel = currentDeliveryAddress.cTitel,
                    cVorname = currentDeliveryAddress.cVorname,
                    cZusatz = currentDeliveryAddress.cZusatz,
                    kKunde = currentDeliveryAddress.kKunde,
                    nTyp = 0,
                    kAuftrag = currentOrder.kAuftrag,
                    nZolldokumenteErforderlich = 0,
                    Kunde = currentOrder.Kunde
                };

                // direkt ohne ID anfügen
                newDeliveryAddress.Save();
            }

            // The invoice address is written with nTyp 1. It is built the same way as the delivery
            // address above.
            if (currentOrder.Rechnungsadresse.kAuftrag <= 0)
            {
                // The invoice address is also copied from the customer's first delivery address,
                // with the same empty-address fallback.
                var currentInvoiceAddress = currentOrder.Kunde.Lieferadressen.FirstOrDefault() ?? new cylatroAdresse();
                var newInvoiceAddress = new prireTec.classes.solsaTec.Verkauf.cylatroAuftragadresse
                {
                    cAdressZusatz = currentInvoiceAddress.cAdressZusatz,
                    cAnrede = currentInvoiceAddress.cAnrede,
                    cBundesland = currentInvoiceAddress.cBundesland,
                    cFax = currentInvoiceAddress.cFax,
                    cFirma = currentInvoiceAddress.cFirma,
                    cISO = currentInvoiceAddress.cISO,
                    cLand = currentInvoiceAddress.cLand,
                    cMail = currentInvoiceAddress.cMail,
                    cMobil = currentInvoiceAddress.cMobil,
                    cName = currentInvoiceAddress.cName,
                    cOrt = currentInvoiceAddress.cOrt,
                    cPLZ = currentInvoiceAddress.cPLZ,
                    cPostID = currentInvoiceAddress.cPostID,
                    cStrasse = currentInvoiceAddress.cStrasse,
                    cTel = currentInvoiceAddress.cTel,
                    cTitel = currentInvoiceAddress.cTitel,
                    cVorname = currentInvoiceAddress.cVorname,
                    cZusatz = currentInvoiceAddress.cZusatz,
                    kKunde = currentInvoiceAddress.kKunde,
                    kAuftrag = currentOrder.kAuftrag,
                    nTyp = 1,
                    Kunde = currentOrder.Kunde,
                    nZolldokumenteErforderlich = 0
                };

                // direkt ohne ID anfügen
                newInvoiceAddress.Save();
            }
        }
    }
}
