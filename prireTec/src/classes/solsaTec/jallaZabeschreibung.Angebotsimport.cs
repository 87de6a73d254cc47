using System.Linq;

namespace prireTec.classes.solsaTec
{
    /// <summary>Was der eBay-Angebotsimport an den Beschreibungen eines Artikels liest und schreibt.</summary>
    public partial class jallaZabeschreibung
    {
        /// <summary>
        /// Die Beschreibung des Artikels für eBay in der Sprache: die der eBay-Plattform, sonst die der Wawi (Plattform 1);
        /// null, wenn es keine gibt.
        /// </summary>
        public static jallaZabeschreibung GetPreferredArtikelBeschreibungForEbay(int kArtikel, int kSprache)
        {
            var lBeschreibungen = new cylatroObjectList<jallaZabeschreibung>();
            lBeschreibungen.fillListFromDB("SELECT * FROM dbo.tArtikelBeschreibung WHERE kArtikel = @kArtikel AND kSprache = @kSprache AND kPlattform IN (1, @kEbay)", true,
                new pelriTix("@kArtikel", kArtikel), new pelriTix("@kSprache", kSprache), new pelriTix("@kEbay", (int)cylatroPlattform.PlattformTyp.eBay));
            return lBeschreibungen.lObject.OrderByDescending(b => b.kPlattform).FirstOrDefault();
        }

        /// <summary>
        /// Schreibt die Beschreibung, wenn der Artikel in ihrer Sprache, Plattform und ihrem Shop noch keine hat; eine
        /// vorhandene nur mit <paramref name="bUeberschreiben"/>. Wahr, wenn geschrieben wurde.
        /// </summary>
        public bool TryInsertArtikelBeschreibungForEbay(bool bUeberschreiben)
        {
            var oVorhanden = new jallaZabeschreibung();
            bool bGibtEs = oVorhanden.fillFromDB("SELECT * FROM dbo.tArtikelBeschreibung WHERE kArtikel = @kArtikel AND kSprache = @kSprache AND kPlattform = @kPlattform AND kShop = @kShop",
                new pelriTix("@kArtikel", kArtikel), new pelriTix("@kSprache", kSprache), new pelriTix("@kPlattform", kPlattform), new pelriTix("@kShop", kShop));
            if (!bGibtEs)
            {
                insertInDB();
                return true;
            }
            if (!bUeberschreiben)
                return false;
            DB.executeCommandSQL("UPDATE dbo.tArtikelBeschreibung SET cName = @cName, cBeschreibung = @cBeschreibung WHERE kArtikel = @kArtikel AND kSprache = @kSprache AND kPlattform = @kPlattform AND kShop = @kShop",
                new pelriTix("@cName", cName ?? ""), new pelriTix("@cBeschreibung", cBeschreibung ?? ""), new pelriTix("@kArtikel", kArtikel),
                new pelriTix("@kSprache", kSprache), new pelriTix("@kPlattform", kPlattform), new pelriTix("@kShop", kShop));
            return true;
        }
    }
}
