using System.Collections.Generic;
using System.Linq;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tZustand.
    /// </summary>
    public class cylatroZustandList : cylatroObjectList<cylatroZustand>
    {
        /// <summary>Die Artikelzustände mit ihrem Namen in der Standardsprache, nach Schlüssel.</summary>
        public static cylatroZustandList FindAll()
        {
            var lZustaende = new cylatroZustandList();
            lZustaende.fillListFromDB("SELECT tZustand.*, tZustandSprache.cName FROM tZustand JOIN tSpracheUsed ON tSpracheUsed.nStandard = 1 " +
                "LEFT JOIN tZustandSprache ON tZustandSprache.kZustand = tZustand.kZustand AND tZustandSprache.kSprache = tSpracheUsed.kSprache ORDER BY tZustand.kZustand", true);
            return lZustaende;
        }

        /// <summary>Der Artikelzustand mit dem Schlüssel, wie <see cref="FindAll" /> ihn lädt; leer, wenn es ihn nicht gibt.</summary>
        public static IEnumerable<cylatroZustand> FindByZustand(int kZustand)
        {
            return FindAll().Where(oZustand => oZustand.kZustand == kZustand).ToList();
        }
    }
}
