/*
 * Loads mapping rows by SQL into a new list, either for given credit notes or for the whole table.
 */
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Shared.Extensions;

namespace prireTec.classes.solsaTec.Amazon
{
    /// <summary>
    /// Eine Liste von Datensätzen aus Amazon.tRetourPosGutschriftMapping.
    /// </summary>
    public class cylatroRetourposgutschriftmappingList : cylatroObjectList<cylatroRetourposgutschriftmapping>
    {
        /// <summary>Die Zuordnungen der Gutschriften mit den Schlüsseln.</summary>
        public static IList<cylatroRetourposgutschriftmapping> FindByGutschriften(IEnumerable<int> lGutschriften)
        {
            var lListe = new cylatroRetourposgutschriftmappingList();
            // Duplicates are dropped and the keys go in parts of 1000, as InSetsOf gives them,
            // which keeps each query under SQL Server's parameter limit; with no keys no query
            // runs.
            foreach (List<int> lTeil in lGutschriften.Distinct().InSetsOf(1000))
            {
                // Keys 7 and 12 give IN (@k0, @k1), with @k0 bound to 7 and @k1 to 12, so key
                // values never enter the SQL text.
                lListe.fillListFromDB("SELECT * FROM Amazon.tRetourPosGutschriftMapping WHERE kGutschrift IN (" + string.Join(", ", lTeil.Select((k, i) => "@k" + i)) + ")", false,
                    lTeil.Select((k, i) => new pelriTix("@k" + i, k)).ToArray());
            }
            return (List<cylatroRetourposgutschriftmapping>)lListe;
        }

        /// <summary>Alle Zuordnungen.</summary>
        public static IEnumerable<cylatroRetourposgutschriftmapping> FindAll()
        {
            var lListe = new cylatroRetourposgutschriftmappingList();
            lListe.fillListFromDB("SELECT * FROM Amazon.tRetourPosGutschriftMapping", true);
            return lListe;
        }
    }
}
