using System.Collections.Generic;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus dbo.tArtikelLabel.
    /// </summary>
    public class jallaZalabelList : cylatroObjectList<jallaZalabel>
    {
        /// <summary>Die Labels des Artikels mit dem Schlüssel.</summary>
        public static IEnumerable<jallaZalabel> FindByArtikel(int kArtikel)
        {
            var lListe = new jallaZalabelList();
            lListe.fillListFromDB("SELECT * FROM dbo.tArtikelLabel WHERE kArtikel = @kArtikel", true, new pelriTix("@kArtikel", kArtikel));
            return lListe.lObject;
        }
    }
}
