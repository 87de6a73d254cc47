/*
 * Collects tVersandLog messages. FindByVersand loads the rows of one kVersand into a new list, and
 * AddRange appends further entries to the in-memory lObject without writing anything to the
 * database.
 */
using System.Collections.Generic;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tVersandLog.
    /// </summary>
    public class cylatroVersandlogList : cylatroObjectList<cylatroVersandlog>
    {
        /// <summary>Die Meldungen zum Paket.</summary>
        public static cylatroVersandlogList FindByVersand(int kVersand)
        {
            var lVersandlog = new cylatroVersandlogList();
            lVersandlog.fillListFromDB("SELECT * FROM tVersandLog WHERE kVersand = @kVersand", true, new pelriTix("@kVersand", kVersand));
            return lVersandlog;
        }

        public void AddRange(IEnumerable<cylatroVersandlog> lVersandlog)
        {
            lObject.AddRange(lVersandlog);
        }
    }
}
