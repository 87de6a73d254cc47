/*
 * Another variant of the shared VCS flow that only supplies its own VCSAuftragMapper. Its invoice
 * and credit-note queue hooks and its pre-processing are empty, so none of these steps queue
 * anything or read history.
 */
using CYLATRO.Database.Repositories.Amazon;
using melveFen.Classes.Auftragsimport;
using CYLATRO.Mailing;
using prireTec;
using prireTec.Amazon;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Amazon;

namespace melveFen.Classes.Amazon.VCS3
{
    public class VCSService : VCSServiceBase
    {
        protected override IVCSAuftragMapper GetAuftragMapper(string orderId)
        {
            return new VCSAuftragMapper(orderId, User.kUser, Connection, new AuftragsimportRepository(Connection, true));
        }

        /// <summary>
        /// Left empty, so no upload queue row is written for invoices.
        /// </summary>
        protected override void CreateRechnungQueueEntry(VCSSplitData data, cylatroRechnung rechnung, cylatroBestellung vcsAuftrag)
        {

        }

        protected override void CreateRechnungskorrekturenQueueEntry(VCSSplitData data, int gutschriftId)
        {

        }

        protected override void PreProcessing(IVCSData vcsDaten)
        {
        }
    }
}
