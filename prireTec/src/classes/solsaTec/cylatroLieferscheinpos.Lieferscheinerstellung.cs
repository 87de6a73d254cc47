namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Die Lagerplätze des Artikels einer offenen Position, aus denen das Lieferscheinfenster (melveFen LieferscheinGUI) die
    /// Menge wählt.
    /// </summary>
    public partial class cylatroLieferscheinpos
    {
        /// <summary>
        /// Die Lagerplätze, auf denen der Artikel der Position (kArtikel) liegt, jeder mit seinem Lager und dem freien Bestand
        /// (fAnzahlVerfuegbar: der aktuelle ohne den auf Picklisten reservierten).
        /// </summary>
        public cylatroWarenlagerplatzartikelList WarenlagerplatzartikelList
        {
            get
            {
                var lPlaetze = new cylatroWarenlagerplatzartikelList();
                lPlaetze.fillListFromDB(
                    "SELECT tWarenLagerPlatzArtikel.kWarenLagerPlatz, tWarenLagerPlatzArtikel.kArtikel, tWarenLagerPlatz.kWarenLager, " +
                    "ISNULL((SELECT SUM(tWarenLagerEingang.fAnzahlAktuell - ISNULL(tWarenLagerEingang.fAnzahlReserviertPickpos, 0)) FROM tWarenLagerEingang " +
                    "WHERE tWarenLagerEingang.kWarenLagerPlatz = tWarenLagerPlatzArtikel.kWarenLagerPlatz AND tWarenLagerEingang.kArtikel = tWarenLagerPlatzArtikel.kArtikel), 0) AS fAnzahlVerfuegbar " +
                    "FROM tWarenLagerPlatzArtikel JOIN tWarenLagerPlatz ON tWarenLagerPlatz.kWarenLagerPlatz = tWarenLagerPlatzArtikel.kWarenLagerPlatz " +
                    "WHERE tWarenLagerPlatzArtikel.kArtikel = @kArtikel ORDER BY tWarenLagerPlatz.kWarenLager, tWarenLagerPlatzArtikel.kWarenLagerPlatz",
                    true, new pelriTix("@kArtikel", getInt("kArtikel")));
                return lPlaetze;
            }
        }
    }
}
