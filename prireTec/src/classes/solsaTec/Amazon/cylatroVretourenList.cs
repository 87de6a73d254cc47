/*
 * Loads rows of the Amazon.vRetouren view for a set of return positions, querying in parts and
 * filling one new list.
 */
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Shared.Extensions;

namespace prireTec.classes.solsaTec.Amazon
{
    /// <summary>
    /// Eine Liste von Zeilen aus Amazon.vRetouren.
    /// </summary>
    public class cylatroVretourenList : cylatroObjectList<cylatroVretouren>
    {
        /// <summary>Die Retouren mit den Retourenpositionen.</summary>
        public static IEnumerable<cylatroVretouren> FindByAmazonRetourPos(IEnumerable<int> lRetourPositionen)
        {
            var lListe = new cylatroVretourenList();
            // Follows the same scheme as the mapping list: duplicates are dropped, the keys go in
            // parts of 1000, and placeholders @k0, @k1 … are bound per part; with no keys no query
            // runs.
            foreach (List<int> lTeil in lRetourPositionen.Distinct().InSetsOf(1000))
            {
                lListe.fillListFromDB("SELECT * FROM Amazon.vRetouren WHERE kAmazonRetourPos IN (" + string.Join(", ", lTeil.Select((k, i) => "@k" + i)) + ")", false,
                    lTeil.Select((k, i) => new pelriTix("@k" + i, k)).ToArray());
            }
            return lListe;
        }
    }
}
