using System.Collections.Generic;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Regeln des Packtischs aus tVersandKonfiguration.
    /// </summary>
    public class cylatroVersandkonfigurationList : cylatroObjectList<cylatroVersandkonfiguration>
    {
        /// <summary>Alle Regeln, nach Namen.</summary>
        public static List<cylatroVersandkonfiguration> FindAll()
        {
            var lRegeln = new cylatroVersandkonfigurationList();
            lRegeln.fillListFromDB("SELECT * FROM tVersandKonfiguration ORDER BY cName", true);
            return lRegeln.lObject;
        }
    }
}
