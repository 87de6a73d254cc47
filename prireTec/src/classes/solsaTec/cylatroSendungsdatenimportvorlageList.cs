/*
 * Loads every import template sorted by cName and hands back the inner lObject list, so callers
 * get a plain List rather than the wrapper class.
 */
using System.Collections.Generic;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tSendungsdatenImportVorlage.
    /// </summary>
    public class cylatroSendungsdatenimportvorlageList : cylatroObjectList<cylatroSendungsdatenimportvorlage>
    {
        /// <summary>Alle Vorlagen, nach Namen.</summary>
        public static List<cylatroSendungsdatenimportvorlage> FindAll()
        {
            var lVorlagen = new cylatroSendungsdatenimportvorlageList();
            lVorlagen.fillListFromDB("SELECT * FROM tSendungsdatenImportVorlage ORDER BY cName", true);
            return lVorlagen.lObject;
        }
    }
}
