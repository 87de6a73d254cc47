using System.Collections.Generic;
using System.Linq;
using CYLATRO.Shared.Extensions;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tgutschrift.
    /// </summary>
    public class cylatroGutschriftList : cylatroObjectList<cylatroGutschrift>
    {
        /// <summary>Lädt die Gutschriften mit den Schlüsseln.</summary>
        public static List<cylatroGutschrift> FindComplete(IEnumerable<int> lSchluessel)
        {
            var lGutschriften = new cylatroGutschriftList();
            foreach (List<int> lTeil in lSchluessel.Distinct().InSetsOf(1000))
            {
                lGutschriften.fillListFromDB("SELECT * FROM tgutschrift WHERE kGutschrift IN (" + string.Join(", ", lTeil.Select((k, i) => "@k" + i)) + ")", false,
                    lTeil.Select((k, i) => new pelriTix("@k" + i, k)).ToArray());
            }
            return (List<cylatroGutschrift>)lGutschriften;
        }

        /// <summary>Die Gutschrift mit dem Schlüssel; keine, wenn es sie nicht gibt.</summary>
        public static List<cylatroGutschrift> FindByGutschrift(int kGutschrift) => FindComplete(new[] { kGutschrift });
    }
}
