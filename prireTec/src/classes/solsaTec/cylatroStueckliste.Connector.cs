namespace prireTec.classes.solsaTec
{
    public partial class cylatroStueckliste
    {
        /// <summary>Die Artikelnummer der Komponente.</summary>
        public string cArtNr => Artikel.cArtNr;

        /// <summary>Der Name der Komponente in der Sprache auf der Plattform (tArtikelBeschreibung), sonst ihr Name in irgendeiner.</summary>
        public string GetArtikelNameSprache(int kSprache, int kPlattform)
        {
            return DB.getScalar("SELECT TOP 1 cName FROM tArtikelBeschreibung WHERE kArtikel = @kArtikel "
                + "ORDER BY CASE WHEN kSprache = @kSprache AND kPlattform = @kPlattform THEN 0 WHEN kSprache = @kSprache THEN 1 ELSE 2 END",
                new pelriTix("@kArtikel", kArtikel), new pelriTix("@kSprache", kSprache), new pelriTix("@kPlattform", kPlattform));
        }
    }
}
