using System;
using System.Collections.Generic;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tLiefArtikel.
    /// </summary>
    public class cylatroLiefartikelList : cylatroObjectList<cylatroLiefartikel>
    {
        /// <summary>Lädt die Artikel des Lieferanten (tLiefArtikel.tLieferant_kLieferant).</summary>
        public void FillFromLieferant(int kLieferant, bool bLeeren)
        {
            fillListFromDB("SELECT * FROM tLiefArtikel WHERE tLieferant_kLieferant = @kLieferant", bLeeren, new pelriTix("@kLieferant", kLieferant));
        }

        /// <summary>Die Lieferantenartikel des Artikels (tLiefArtikel.tArtikel_kArtikel), eines je Lieferant.</summary>
        public static IEnumerable<cylatroLiefartikel> FindByArtikel_kArtikel(int kArtikel)
        {
            var lLiefArtikel = new cylatroLiefartikelList();
            lLiefArtikel.fillListFromDB("SELECT * FROM tLiefArtikel WHERE tArtikel_kArtikel = @kArtikel ORDER BY kLiefArtikel", true, new pelriTix("@kArtikel", kArtikel));
            return lLiefArtikel.lObject;
        }

        /// <summary>Bei wie vielen Artikeln der Lieferant der Standardlieferant ist (tLiefArtikel.nStandard = 1).</summary>
        public static int CountArtikelWhereLieferantIsStandard(int kLieferant)
        {
            return Convert.ToInt32(DB.getScalar("SELECT COUNT(*) FROM tLiefArtikel WHERE tLieferant_kLieferant = @kLieferant AND nStandard = 1",
                new pelriTix("@kLieferant", kLieferant)));
        }
    }
}
