using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Database;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices;
using prireTec.classes.solsaTec;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.ApplicationServices
{
    /// <summary>
    /// The actions on sales orders, through the record layer's connection (the <see cref="IDatabaseConnection"/> that callers
    /// may hand in is not used for it).
    /// </summary>
    public class VerkaufAuftragActionService : IVerkaufAuftragActionService
    {
        /// <summary>
        /// Deletes each order with its positions (as spBestellungLoeschen does).
        /// Stand-in: the reason is not kept; no file of the first commit names where it goes.
        /// </summary>
        public void AuftragLoeschen(IEnumerable<VerkaufAuftragKey> auftraege, string grund, IDatabaseConnection connection = null)
        {
            foreach (VerkaufAuftragKey auftrag in auftraege)
            {
                StoredProcedures.spBestellungLoeschen(null, auftrag.kAuftrag);
            }
        }
    }
}
