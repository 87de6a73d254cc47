using System.Collections.Generic;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tArtikelAttribut.
    /// </summary>
    public class jallaZaattributList : cylatroObjectList<jallaZaattribut>
    {
        /// <summary>Die Attribute des Artikels.</summary>
        public static IEnumerable<jallaZaattribut> FindByArtikel(int kArtikel)
        {
            var lListe = new jallaZaattributList();
            lListe.fillListFromDB("SELECT * FROM tArtikelAttribut WHERE kArtikel = @kArtikel", true, new pelriTix("@kArtikel", kArtikel));
            return lListe.lObject;
        }
    }
}
