using System.Collections.Generic;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tArtikel.
    /// </summary>
    public class jallaZaList : cylatroObjectList<jallaZa>
    {
        /// <summary>Zahl aller Artikel.</summary>
        public static int CountAllItems => int.Parse(DB.getScalar("SELECT COUNT(*) FROM tArtikel"));

        /// <summary>Zahl der Artikel, deren Bestand geführt wird (cLagerAktiv = 'Y').</summary>
        public static int CountAllWarehouseItems => int.Parse(DB.getScalar("SELECT COUNT(*) FROM tArtikel WHERE cLagerAktiv = 'Y'"));

        public void AddRange(IEnumerable<jallaZa> lArtikel)
        {
            lObject.AddRange(lArtikel);
        }

        /// <summary>Die Kinder (Variationen) des Vaterartikels.</summary>
        public static jallaZaList FindByVaterArtikel(int kVaterArtikel)
        {
            var lArtikel = new jallaZaList();
            lArtikel.fillListFromDB("SELECT * FROM tArtikel WHERE kVaterArtikel = @kVaterArtikel", true, new pelriTix("@kVaterArtikel", kVaterArtikel));
            return lArtikel;
        }
    }
}
