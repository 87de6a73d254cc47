using System.Collections.Generic;
using System.Linq;
using prireTec;
using prireTec.classes.solsaTec;

namespace melveFen.Classes.Versand.Auslieferung.Warenlager
{
    /// <summary>
    /// Liefert die Lager, aus denen gepickt wird: die aktiven eigenen Lager (Standard- und WMS-Lager; Fulfillment-Lager pickt
    /// ihr Dienstleister), in der Reihenfolge ihrer Auslieferungspriorität.
    /// </summary>
    public class AuslieferungWarenlagerFactory
    {
        public static AuslieferungWarenlagerFactory Instance { get; } = new AuslieferungWarenlagerFactory();

        /// <summary>Alle Lager, aus denen gepickt wird.</summary>
        public IEnumerable<AuslieferungWarenlagerBase> GetAllFuerPicken() => FindFuerPicken(0);

        /// <summary>Alle Lager, aus denen ausgeliefert wird: die Standard- und die WMS-Lager.</summary>
        public IEnumerable<AuslieferungWarenlagerBase> GetAllWithWMS() => FindFuerPicken(0);

        /// <summary>Das Lager, wenn aus ihm gepickt wird; sonst keines.</summary>
        public IEnumerable<AuslieferungWarenlagerBase> GetFuerPicken(int kWarenlager) => kWarenlager > 0 ? FindFuerPicken(kWarenlager) : Enumerable.Empty<AuslieferungWarenlagerBase>();

        private static IEnumerable<AuslieferungWarenlagerBase> FindFuerPicken(int kWarenlager)
        {
            var lLager = new cylatroWarenlagerList();
            lLager.fillListFromDB("SELECT * FROM tWarenLager WHERE nAktiv = 1 AND nFulfillment = 0 AND (@kWarenLager = 0 OR kWarenLager = @kWarenLager) " +
                "ORDER BY nAuslieferungsPrio, kWarenLager", true, new pelriTix("@kWarenLager", kWarenlager));
            return lLager.Select(lager => new AuslieferungWarenlagerBase(lager)).ToList();
        }
    }
}
