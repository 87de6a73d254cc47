using System.Collections.Generic;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Zeilen der Sicht vBestellungLieferInfoProLager.
    /// </summary>
    public class cylatroVbestellunglieferinfoprolagerList : cylatroObjectList<cylatroVbestellunglieferinfoprolager>
    {
        /// <summary>Die Lieferbarkeit des Auftrags in jedem Lager.</summary>
        public static List<cylatroVbestellunglieferinfoprolager> FindByBestellung(int kBestellung)
        {
            var lInfos = new cylatroVbestellunglieferinfoprolagerList();
            lInfos.fillListFromDB("SELECT * FROM vBestellungLieferInfoProLager WHERE kBestellung = @kBestellung", true, new pelriTix("@kBestellung", kBestellung));
            return lInfos;
        }
    }
}
