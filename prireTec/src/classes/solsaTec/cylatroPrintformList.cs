using System.Collections.Generic;
using System.Linq;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tPrintform.
    /// </summary>
    public class cylatroPrintformList : cylatroObjectList<cylatroPrintform>
    {
        /// <summary>Die globalen Druckeinstellungen, je Name ihr Wert.</summary>
        public static Dictionary<string, string> Settings
        {
            get
            {
                var lEinstellungen = new cylatroPrintformList();
                lEinstellungen.getAllObjects();
                return lEinstellungen.GroupBy(o => o.cName).ToDictionary(g => g.Key, g => g.Last().cWert);
            }
        }
    }
}
