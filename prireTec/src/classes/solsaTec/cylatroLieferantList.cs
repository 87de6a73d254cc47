using System.Collections.Generic;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tLieferant.
    /// </summary>
    public class cylatroLieferantList : cylatroObjectList<cylatroLieferant>
    {
        public cylatroLieferantList()
        {
        }

        public cylatroLieferantList(IEnumerable<cylatroLieferant> lLieferanten)
        {
            lObject.AddRange(lLieferanten);
        }

        /// <summary>Alle Lieferanten, nach Firma.</summary>
        public static cylatroLieferantList FindAll()
        {
            var lLieferanten = new cylatroLieferantList();
            lLieferanten.getAllLieferanten(false);
            return lLieferanten;
        }


        /// <summary>Lädt die Lieferanten nach Firma; mit <paramref name="bNurAktive"/> nur die aktiven.</summary>
        public void getAllLieferanten(bool bNurAktive)
        {
            fillListFromDB("SELECT * FROM tLieferant" + (bNurAktive ? " WHERE cAktiv = 'Y'" : "") + " ORDER BY cFirma", true);
        }

        /// <summary>Die Lieferanten des Artikels (tLiefArtikel).</summary>
        public static cylatroLieferantList getArtikelLieferanten(int kArtikel)
        {
            var lLieferanten = new cylatroLieferantList();
            lLieferanten.fillListFromDB("SELECT l.* FROM tLieferant l WHERE EXISTS (SELECT 1 FROM tLiefArtikel a WHERE a.tLieferant_kLieferant = l.kLieferant AND a.tArtikel_kArtikel = @kArtikel) ORDER BY l.cFirma", true,
                new pelriTix("@kArtikel", kArtikel));
            return lLieferanten;
        }
    }
}
