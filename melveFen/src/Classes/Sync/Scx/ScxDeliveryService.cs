/*
 * Creates a delivery note for an SCX order and books it as shipped. The note is written first
 * through a stored procedure, and its key then links one note position per eligible item and a
 * shipment record. Order key figures are then recalculated and receivers notified. The overload
 * taking a logger opens its own connection, wraps it with that logger in a context and hands off
 * to the context-bound overload. A failing note stops the run, while failing positions or
 * recalculation are only logged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using prireTec;
using prireTec.classes.solsaTec;
using cyteVo;
using CYLATRO.Wawi.Sync.Core.Services.Scx;
using CYLATRO.Wawi.Sync.Core.Logging;
using CYLATRO.Database;
using CYLATRO.Shared.Extensions;
using CYLATRO.Database.Structure;
using melveFen.Forms.SCX;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Verkauf;
using CYLATRO.Entities.TableTypes.Verkauf;
using CYLATRO.Wawi.Marketplace.Scx.Logger.Core.Contracts.Domain.Services;
using CYLATRO.Wawi.Marktplatz.Scx.Core.Contracts.Domain.Services;

namespace melveFen.Classes.Sync.Scx
{
    public class ScxDeliveryService : IScxDeliveryService
    {
        private readonly ScxContext _context;
        private readonly ScxLogger _logger;

        /// <summary>
        /// The context supplies the connection that the shipment record is written through and the
        /// logger, which is proxied under this type's name for its entries.
        /// </summary>
        public ScxDeliveryService(ScxContext context)
        {
            _context = context;
            _logger = context.Logger.CreateProxy(typeof(ScxDeliveryService));
        }

        /// <summary>The service the container hands the SCX event services: each call runs with the caller's log.</summary>
        public ScxDeliveryService()
        {
        }

        /// <summary>
        /// The delivery note of the shipped lines, written on a connection of its own (<see cref="DB.DatabaseConnection"/>)
        /// into the caller's log.
        /// </summary>
        public void CreateLieferschein(ScxOrderDataEntity auftrag, IList<ScxDeliveryOrderItem> deliveryOrderItems, string channel, IScxLogger logger)
        {
            // The connection is disposed as soon as the inner call returns, so the inner instance
            // is used only for this single call.
            using (var connection = DB.DatabaseConnection())
            {
                new ScxDeliveryService(new ScxContext(connection, logger, 0)).CreateLieferschein(auftrag, deliveryOrderItems, channel);
            }
        }

        public void CreateLieferschein(ScxOrderDataEntity auftrag, IList<ScxDeliveryOrderItem> deliveryOrderItems, string channel)
        {
            // An empty item list writes nothing at all, not even the note itself.
            if (!deliveryOrderItems.Any())
            {
                return;
            }

            var auftragId = auftrag.AuftragKey.kAuftrag;
            _logger.Debug($"Erstelle Lieferschein für Auftrag mit Id {auftragId}.");

            // The note number is derived from the order id, and its creation date is the order
            // date rather than the current time; the hint text receives the channel as its format
            // argument.
            var deliveryNote = new cylatroLieferschein
            {
                kBestellung = auftragId,
                kBenutzer = BenutzerManager.Current.kAngemeldeterBenutzer,
                cLieferscheinNr = cylatroLieferschein.getLieferscheinNummer(auftragId, false),
                dErstellt = auftrag.Auftragsdatum,
                nFulfillment = 0,
                kLieferantenBestellung = 0,
                cHinweis = string.Format(ScxAbgleichResources.ScxAbgleichHinweis_Lieferschein_Shipped, channel)
            };

            // A failure here is logged and processing stops, so no items or shipment are written
            // for the order.
            try
            {
                prireTec.classes.solsaTec.StoredProceduresWrapper.Versand_spLieferscheinErstellen(deliveryNote);
            }
            catch (Exception exception)
            {
                _logger.Error($"Es konnte kein Lieferschein für Auftrag mit Id {auftragId} erstellt werden.", exception);
                return;
            }

            // Only article and free-text items with a positive quantity become note positions, and
            // each refers to the key the note holds after the procedure call. Example: items
            // (Artikel, 2), (Freitext, 0) and an item of another type give a single position with
            // fAnzahl 2.0.
            var aufNew = deliveryOrderItems
                .Where(pos => (pos.Positionstyp == Positionstyp.Artikel || pos.Positionstyp == Positionstyp.Freitext) && pos.Menge > 0.0M)
                .Select(pos => {
                    var lieferscheinpos = new cylatroLieferscheinpos();
                    lieferscheinpos.kLieferschein = deliveryNote.kLieferschein;
                    lieferscheinpos.kBestellPos = pos.AuftragPositionKey.kAuftragPosition;
                    // The decimal quantity is converted to double for the position record.
                    lieferscheinpos.fAnzahl = (double) pos.Menge;
                    lieferscheinpos.cHinweis = "";
                    return lieferscheinpos;
                })
                .ToList();

            foreach (cylatroLieferscheinpos newPos in aufNew)
            {
                // Each position is written on its own, so one failure is logged and the remaining
                // positions and the shipment are still written.
                try
                {
                    prireTec.classes.solsaTec.StoredProceduresWrapper.Versand_spLieferscheinPosErstellen(newPos);
                }
                catch (Exception exception)
                {
                    _logger.Error($"Es konnte keine Lieferschienposition für den Auftrag mit Id {auftragId} und die Position mit Id {newPos.kBestellPos} erstellt werden.", exception);
                }
            }

            var versand = new cylatroVersand();
            versand.kLieferschein = deliveryNote.kLieferschein;
            // The shipped time is the current time, while the creation date below repeats the
            // order date.
            versand.dVersendet = DateTime.Now;
            versand.kBenutzer = BenutzerManager.Current.kAngemeldeterBenutzer;
            versand.kVersandArt = auftrag.VersandartKey.kVersandart;
            versand.dErstellt = auftrag.Auftragsdatum;

            // This write is outside any try block, so a failure here propagates to the caller and
            // skips the recalculation and the notification.
            _context.Connection.CreateOrUpdate(versand.Yield());

            try
            {
                // The recalculation runs after the positions and the shipment are written, so it
                // works on the order's new delivery state; its failure is only logged.
                prireTec.classes.solsaTec.StoredProcedures.Verkauf_spAuftragEckdatenBerechnen(
                    new List<AuftragEckdatenBerechnenParam>()
                    {
                        new AuftragEckdatenBerechnenParam()
                        {
                            kAuftrag = auftragId
                        }
                    });
            }
            catch (Exception exception)
            {
                _logger.Error($"Die Auftrag-Eckdatenberechnung für den Auftrag mit Id {auftragId} ist fehlgeschlagen.", exception);
            }

            // Receivers are notified only when the note carries a positive key.
            if (deliveryNote.kLieferschein > 0)
            {
                cyteVo.cyteVo.NotifyReceiver(deliveryNote, 1, NotifyArguments.Created);
            }
        }
    }

    /// <summary>
    /// Describes one order line to deliver: its type and quantity decide whether it becomes a note
    /// position, and its key becomes that position's kBestellPos.
    /// </summary>
    public class ScxDeliveryOrderItem
    {
        public Positionstyp Positionstyp { get; set; }

        public VerkaufAuftragPositionKey AuftragPositionKey { get; set; }

        public decimal Menge { get; set; }
    }
}
