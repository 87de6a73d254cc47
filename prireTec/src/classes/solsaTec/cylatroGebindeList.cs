namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tGebinde.
    /// </summary>
    public class cylatroGebindeList : cylatroObjectList<cylatroGebinde>
    {
        /// <summary>Füllt die Liste mit den Gebinden des Artikels.</summary>
        public void fillByArtikel(int kArtikel)
        {
            fillListFromDB("SELECT * FROM tGebinde WHERE kArtikel = @kArtikel ORDER BY fAnzahl", true, new pelriTix("@kArtikel", kArtikel));
        }

        /// <summary>Füllt die Liste mit den Gebinden der Artikel der Pickliste (im Lager).</summary>
        public void fillByPickliste(int kPickliste, int kWarenLager)
        {
            fillListFromDB("SELECT tGebinde.* FROM tGebinde WHERE tGebinde.kArtikel IN (SELECT Pos.kArtikel FROM tPicklistePos Pos JOIN tPickliste ON tPickliste.kPickliste = Pos.kPickliste " +
                "WHERE Pos.kPickliste = @kPickliste AND tPickliste.kWarenLager = @kWarenLager) ORDER BY tGebinde.kArtikel, tGebinde.fAnzahl", true,
                new pelriTix("@kPickliste", kPickliste), new pelriTix("@kWarenLager", kWarenLager));
        }
    }
}
