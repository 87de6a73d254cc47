/*
 * Fills lists of tWaehrung rows with three queries: all currencies with the standard ones first,
 * those with or without the nStandard flag, and those with a given cEAMapping. Each static finder
 * creates a new list, fills it, and returns it cast to List<cylatroWaehrung>.
 */
using System.Collections.Generic;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tWaehrung.
    /// </summary>
    public class cylatroWaehrungList : cylatroObjectList<cylatroWaehrung>
    {

        public void fillAllObjectsOrderByStandard()
        {
            // DESC on nStandard puts rows with 1 ahead of rows with 0, and SQL Server sorts NULL
            // last here; within each group the rows are sorted by cName.
            fillListFromDB("SELECT * FROM tWaehrung ORDER BY nStandard DESC, cName", true);
        }

        /// <summary>Die Währungen, die (nicht) als Standard gelten (nStandard).</summary>
        public static List<cylatroWaehrung> FindByStandard(bool bStandard)
        {
            var lWaehrungen = new cylatroWaehrungList();
            // ISNULL treats a NULL nStandard as 0, so FindByStandard(false) also returns those
            // rows.
            lWaehrungen.fillListFromDB("SELECT * FROM tWaehrung WHERE ISNULL(nStandard, 0) = @nStandard", true, new pelriTix("@nStandard", bStandard ? 1 : 0));
            return (List<cylatroWaehrung>)lWaehrungen;
        }

        /// <summary>Die Währungen mit dem ISO-Code <paramref name="cEAMapping"/> (cEAMapping).</summary>
        public static List<cylatroWaehrung> FindByEAMapping(string cEAMapping)
        {
            var lWaehrungen = new cylatroWaehrungList();
            // A null argument is sent as an empty string.
            lWaehrungen.fillListFromDB("SELECT * FROM tWaehrung WHERE cEAMapping = @cEAMapping", true, new pelriTix("@cEAMapping", cEAMapping ?? string.Empty));
            return (List<cylatroWaehrung>)lWaehrungen;
        }
    }
}
