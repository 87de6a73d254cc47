/*
 * Deletes sales orders chosen by id, after a rights check and a confirmation dialog. Loeschen
 * loads the orders and runs each one through VerifyCanAuftragLoeschen. That check rejects an order
 * that already has an invoice, a delivery note or an unfinished pick list, and records one message
 * line for it. Accepted orders go into a LoeschenBucket. All rejections are shown together in one
 * error dialog, and only then are the bucket's orders passed to the resolved
 * IVerkaufAuftragActionService for deletion.
 */
using System.Text;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;
using CYLATRO.Framework.Core.Tools.Linq;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;
using melveFen.Classes.Rechteverwaltung;
using melveFen.Forms.Service.Base;
using melveFen.Forms.Service.DialogMessage;
using melveFen.Forms.Service.Logging;
using melveFen.Forms.Verkaufsverwaltung.Forms;
using melveFen.Forms.Verkaufsverwaltung.Resources;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Rechnung;
using prireTec.classes.solsaTec.Verkauf;

namespace melveFen.Forms.Verkaufsverwaltung.Service
{
    public class AuftragLoeschenService : ServiceBase
    {
        private readonly StornoActionService _stornoService;

        public AuftragLoeschenService(ILoggingFacade logger, IDialogMessageFacade dialogMessage, StornoActionService stornoService)
            : base(logger, dialogMessage)
        {
            ServiceName = "LoeschenService";
            _stornoService = stornoService;
        }

        /// <summary>
        /// Returns true only when the user answered Yes and at least one order passed the checks.
        /// An empty id list, a missing AuftraegeLoeschen right or any other dialog answer gives
        /// false. The result does not reflect whether the deletion calls succeeded.
        /// </summary>
        public bool Loeschen(IEnumerable<int> auftragsIds)
        {
            LogDebug(nameof(Loeschen));
            // Materialises the ids once, so that Any and FindByBestellung do not enumerate the
            // caller's sequence twice.
            auftragsIds = auftragsIds.ToList();
            if (!auftragsIds.Any())
            {
                return false;
            }

            // Without the right, the user only sees a rights error and no orders are loaded.
            if (Rechte.Instance.CheckRecht(BenutzerRecht.AuftraegeLoeschen))
            {
                using (var dialog = new VerkaufVorgangLoeschenForm(LöschenVorgang.Auftrag))
                {
                    if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.Yes)
                    {
                        // Ids that match no order are simply missing from auftraege; they are
                        // neither reported nor counted.
                        var auftraege = cylatroAuftragList.FindByBestellung(auftragsIds);
                        var msgBuilder = new StringBuilder(Msg.ErrorInitial);
                        
                        var bucket = new LoeschenBucket();

                        foreach (var auftrag in auftraege)
                        {
                            // Each order is checked on its own, so one rejected order does not
                            // stop the others from being deleted.
                            if (VerifyCanAuftragLoeschen(auftrag, msgBuilder))
                            {
                                bucket.Add(auftrag);
                            }
                        }

                        // Any shortfall means at least one order was rejected. For example, 5
                        // loaded and 4 accepted shows the collected messages before any deletion
                        // runs.
                        if (bucket.TotalCount < auftraege.Count)
                        {
                            DialogMessage.ShowError(msgBuilder.ToString());
                        }

                        if (bucket.StandardAuftraege.Any())
                        {
                            // All standard orders go in one call, keyed by kAuftrag, with the
                            // reason entered in the dialog. This call is outside any try block, so
                            // an exception from it leaves Loeschen.
                            this.GetDependencyResolver()
                                .GetInstance<IVerkaufAuftragActionService>()
                                .AuftragLoeschen(bucket.StandardAuftraege.Select(item => new VerkaufAuftragKey(item.kAuftrag)), dialog.Grund, null);
                        }
                        
                        if (bucket.FulfillmentAuftraege.Any())
                        {
                            LogDebug("FulfillmentBestellungenStornieren");
                            try
                            {
                                // Fulfillment orders are deleted one per call with an empty
                                // reason. The try surrounds the whole loop, so the first exception
                                // skips the remaining orders and is shown with all nested
                                // messages.
                                foreach (var auftrag in bucket.FulfillmentAuftraege)
                                {
                                    this.GetDependencyResolver()
                                        .GetInstance<IVerkaufAuftragActionService>()
                                        .AuftragLoeschen(new List<VerkaufAuftragKey> { new(auftrag.kAuftrag) }, string.Empty, null);
                                }
                            }
                            catch (Exception ex)
                            {
                                DialogMessage.ShowError(
                                    VerkaufsverwaltungResources.AuftragLoeschenService_Loeschen_Es_ist_ein_Fehler_aufgetreten,
                                    ex.GetAllMessages());
                            }
                        }

                        return bucket.TotalCount > 0;
                    }
                }
            }
            else
            {
                DialogMessage.ShowRightsError(BenutzerRecht.AuftraegeLoeschen);
            }

            return false;
        }

        /// <summary>
        /// The checks run in a fixed order and stop at the first hit. An order with both an invoice
        /// and a delivery note is therefore reported only for the invoice.
        /// </summary>
        private bool VerifyCanAuftragLoeschen(cylatroAuftrag auftrag, StringBuilder errorBuilder)
        {
            if (AuftragHasRechnung(auftrag))
            {
                AppendError(errorBuilder, auftrag, Msg.ErrorHasRechnung);
                return false;
            }

            if (AuftragHasLieferschein(auftrag))
            {
                AppendError(errorBuilder, auftrag, Msg.ErrorHasLieferschein);
                return false;
            }

            if (HasOffenePickliste(auftrag))
            {
                AppendError(errorBuilder, auftrag, Msg.ErrorOffenePickliste);
                return false;
            }

            return true;
        }

        private void AppendError(StringBuilder errorBuilder, cylatroAuftrag auftrag, string formatMessage)
        {
            // The {0} in formatMessage receives the order number. For example, ErrorHasRechnung
            // with cAuftragsNr A-100 becomes "Auftrag A-100 - Rechnung existiert."
            errorBuilder.AppendLine(string.Format(formatMessage, auftrag.cAuftragsNr));
        }

        private bool AuftragHasRechnung(cylatroAuftrag auftrag)
        {
            // A positive key on the last invoice counts as an existing invoice; a key of zero or
            // less counts as none.
            return auftrag.LetzteRechnung.kRechnung > 0;
        }

        private bool AuftragHasLieferschein(cylatroAuftrag auftrag)
        {
            // Any delivery note linked to the order blocks deletion, whatever its state.
            return cylatroLieferscheinList.FindByBestellung(auftrag.kAuftrag).Any();
        }

        private bool HasOffenePickliste(cylatroAuftrag auftrag)
        {
            // An order blocks when any of its pick list positions has a status other than
            // Ausgeliefert. An order without positions does not block.
            return cylatroPicklisteposList
                .FindByBestellung(auftrag.kAuftrag)
                .Any(item => item.Status.nStatus != cylatroPicklisteposstatusBase.Status.Ausgeliefert);
        }

        /// <summary>
        /// Splits accepted orders into the two deletion paths used by Loeschen; TotalCount is
        /// compared against the loaded count to detect rejections.
        /// </summary>
        private class LoeschenBucket
        {
            private readonly List<cylatroAuftrag> _fulfillment = new();
            private readonly List<cylatroAuftrag> _standard = new();

            public int TotalCount => _standard.Count + _fulfillment.Count;

            public IEnumerable<cylatroAuftrag> StandardAuftraege => _standard;

            public IEnumerable<cylatroAuftrag> FulfillmentAuftraege => _fulfillment;

            public void Add(cylatroAuftrag auftrag)
            {
                _standard.Add(auftrag);
            }
        }

        private static class Msg
        {
            public const string ErrorInitial = "Folgende Aufträge können nicht gelöscht werden:";
            public const string ErrorHasLieferschein = "Auftrag {0} - Lieferscheine existieren.";
            public const string ErrorHasRechnung = "Auftrag {0} - Rechnung existiert.";
            public const string ErrorOffenePickliste = "Auftrag {0} - Offene Picklisten existieren.";
        }
    }
}
