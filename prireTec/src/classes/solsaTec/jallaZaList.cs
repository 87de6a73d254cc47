using System.Collections.Generic;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tArtikel.
    /// </summary>
    public class jallaZaList : cylatroObjectList<jallaZa>
    {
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
