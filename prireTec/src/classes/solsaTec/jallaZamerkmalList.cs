/*
 * Loads the feature values of one article into a new list through a parameterised query on
 * dbo.tArtikelMerkmal, and returns the filled list itself rather than its inner object list.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>Eine Liste von Datensätzen aus tArtikelMerkmal.</summary>
    public class jallaZamerkmalList : cylatroObjectList<jallaZamerkmal>
    {
        /// <summary>Die Merkmalwerte des Artikels.</summary>
        public static jallaZamerkmalList FindByArtikel(int kArtikel)
        {
            var lMerkmale = new jallaZamerkmalList();
            lMerkmale.fillListFromDB("SELECT * FROM dbo.tArtikelMerkmal WHERE kArtikel = @kArtikel", true, new pelriTix("@kArtikel", kArtikel));
            return lMerkmale;
        }
    }
}
