namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tWarenLagerPlatzArtikel.
    /// </summary>
    public class cylatroWarenlagerplatzartikelList : cylatroObjectList<cylatroWarenlagerplatzartikel>
    {
        /// <summary>Löscht die Artikel aller Lagerplätze des Lagers.</summary>
        public void deleteByWarenlager(int kWarenLager)
        {
            DB.executeNonQuery("DELETE tWarenLagerPlatzArtikel FROM tWarenLagerPlatzArtikel " +
                "JOIN tWarenLagerPlatz ON tWarenLagerPlatz.kWarenLagerPlatz = tWarenLagerPlatzArtikel.kWarenLagerPlatz " +
                "WHERE tWarenLagerPlatz.kWarenLager = @kWarenLager", new pelriTix("@kWarenLager", kWarenLager));
        }

        /// <summary>Füllt die Liste mit den Artikeln auf den Plätzen des Lagers, je mit ihrem Bestand dort (fAnzahl).</summary>
        public void fillByWarenlager(int kWarenLager)
        {
            fillListFromDB("SELECT tWarenLagerPlatzArtikel.kWarenLagerPlatz, tWarenLagerPlatzArtikel.kArtikel, " +
                "ISNULL((SELECT SUM(tWarenLagerEingang.fAnzahlAktuell) FROM tWarenLagerEingang WHERE tWarenLagerEingang.kArtikel = tWarenLagerPlatzArtikel.kArtikel " +
                "AND tWarenLagerEingang.kWarenLagerPlatz = tWarenLagerPlatzArtikel.kWarenLagerPlatz), 0) AS fAnzahl " +
                "FROM tWarenLagerPlatzArtikel JOIN tWarenLagerPlatz ON tWarenLagerPlatz.kWarenLagerPlatz = tWarenLagerPlatzArtikel.kWarenLagerPlatz " +
                "WHERE tWarenLagerPlatz.kWarenLager = @kWarenLager", true, new pelriTix("@kWarenLager", kWarenLager));
        }
    }
}
