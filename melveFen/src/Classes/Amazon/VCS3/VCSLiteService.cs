/*
 * Hooks into the shared VCS processing flow of VCSServiceBase. Before processing, invoice and
 * refund numbers are copied from history onto the positions. Orders are mapped with a
 * VCSLiteAuftragMapper. Each invoice and each credit note gets one upload queue row, which starts
 * at zero attempts and records shipment, transaction and user. Deleting an order and its invoice
 * also removes the matching history.
 */
using System.Linq;
using System.IO;
using CYLATRO.Database.Entities.Amazon;
using CYLATRO.Database.Repositories.Amazon;
using melveFen.Classes.Auftragsimport;
using CYLATRO.Mailing;
using prireTec;
using prireTec.Amazon;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Amazon;
using lanvaFen.Linq;

namespace melveFen.Classes.Amazon.VCS3
{
    public class VCSLiteService : VCSServiceBase
    {
        private readonly VcsUploadDataQueueRepository _vcsUploadDataQueueRepository;

        protected override void DeleteOrderAndInvoice(IVCSData data)
        {
            base.DeleteOrderAndInvoice(data);
            // Runs after the base deletion and clears history only for the keys that the data
            // itself reports for cleanup.
            data.DeleteHistory(data.GetKeysForCleanup());
        }

        protected override IVCSAuftragMapper GetAuftragMapper(string orderID)
        {
            return new VCSLiteAuftragMapper(orderID, User.kUser, Connection, new AuftragsimportRepository(Connection, true));
        }

        protected override void CreateRechnungQueueEntry(VCSSplitData data, cylatroRechnung rechnung, cylatroBestellung vcsAuftrag)
        {
            //wenn zur rechnung noch kein datenbanksatz im VCS Upload Dataqueue eingetragen worden ist wird es eingetragen (rechnung)
            if (!_vcsUploadDataQueueRepository.ExistsByRechnung(rechnung.kRechnung))
            {
                // Versuche starts at 0, so a new row has no upload attempts yet.
                var queueEntity = new VcsUploadDataQueueEntity()
                {
                    RechnungId = rechnung.kRechnung,
                    ShippingID = data.ShipmentID,
                    Versuche = 0,
                    UserId = User.kUser,
                    TransactionId = data.TransactionID,
                    Typ = (byte)VCSServiceType.Rechnung
                };

                _vcsUploadDataQueueRepository.Create(queueEntity.Yield());
            }
        }

        protected override void CreateRechnungskorrekturenQueueEntry(VCSSplitData data, int gutschriftId)
        {
            // These history steps run before the queue check, so positions are moved to history on
            // every call, even when no queue row is created.
            cylatroVcsselfinvoiceList.DeleteDuplicatesInHistory(data.Positionen.Cast<cylatroVcsselfinvoice>());
            cylatroVcsselfinvoiceList.DatenInHistoryVerschiebenAndSetCounter(data.Positionen.Select(item => item.kMessageId).ToList());
            // A row is only queued when gutschriftId is positive and no row for that credit note
            // exists yet, which also keeps repeat calls from queueing duplicates.
            if (!_vcsUploadDataQueueRepository.ExistsByGutschrift(gutschriftId) && gutschriftId > 0)
            {
                var queueEntity = new VcsUploadDataQueueEntity()
                {
                    GutschriftId = gutschriftId,
                    ShippingID = data.ShipmentID,
                    Versuche = 0,
                    UserId = User.kUser,
                    TransactionId = data.TransactionID,
                    Typ = (byte)VCSServiceType.Rechnung
                };

                _vcsUploadDataQueueRepository.Create(queueEntity.Yield());
            }
        }

        protected override void PreProcessing(IVCSData vcsDaten)
        {
            // Uses each position's kMessageId to write back invoice and refund numbers already
            // stored in history.
            cylatroVcsselfinvoiceList.WriteInvoiceAndRefundNumbersFromHistory(vcsDaten.Positionen.Select(p => p.kMessageId), Connection);
        }
    }
}
