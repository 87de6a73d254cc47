namespace prireTec.classes.solsaTec
{
    using System.Globalization;
    using System.Linq;

    /// <summary>Welches Lager die offenen Positionen eines neuen Lieferscheins liefern kann (melveFen LieferscheinGUI).</summary>
    public partial class cylatroWarenlager
    {
        /// <summary>
        /// Die Zahl der Positionen, deren offene Menge (AnzahlOffen) das Lager ganz aus seinem freien Bestand liefern kann
        /// (der aktuelle ohne den auf Picklisten reservierten); eine Position ohne Lagerartikel (cLagerAktiv nicht "Y") zählt immer.
        /// </summary>
        public int getErfuellbarePositionen(cylatroLieferscheinposList lPositionen)
        {
            return lPositionen.Count(oPosition => oPosition.get("cLagerAktiv", true) != "Y" ||
                FreierBestand(kWarenLager, oPosition.getInt("kArtikel")) >= oPosition.getDouble("AnzahlOffen"));
        }

        /// <summary>Der freie Bestand des Artikels im Lager: der aktuelle ohne den auf Picklisten reservierten.</summary>
        internal static double FreierBestand(int kWarenLager, int kArtikel)
        {
            return DB.getScalar<double>(
                "SELECT ISNULL(SUM(tWarenLagerEingang.fAnzahlAktuell - ISNULL(tWarenLagerEingang.fAnzahlReserviertPickpos, 0)), 0) FROM tWarenLagerEingang " +
                "JOIN tWarenLagerPlatz ON tWarenLagerPlatz.kWarenLagerPlatz = tWarenLagerEingang.kWarenLagerPlatz " +
                "WHERE tWarenLagerEingang.kArtikel = @kArtikel AND tWarenLagerPlatz.kWarenLager = @kWarenLager",
                new pelriTix("@kArtikel", kArtikel), new pelriTix("@kWarenLager", kWarenLager));
        }
    }
}
