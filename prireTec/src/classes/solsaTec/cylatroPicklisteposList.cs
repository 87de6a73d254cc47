using System.Linq;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tPicklistePos.
    /// </summary>
    public class cylatroPicklisteposList : cylatroObjectList<cylatroPicklistepos>
    {
        /// <summary>
        /// Spalten eines Picks (die Positionen eines Artikels auf einem Platz, offen oder gepickt): Platz (cLagerPlatz) und Lager,
        /// Artikel (vWMSArtikel, bGebinde: er hat Gebinde), Menge (fPickMenge), kleinster Status und Priorität.
        /// </summary>
        private const string cPickSpalten =
            "SELECT Pos.kPickliste, Pos.kArtikel, Pos.kWarenLagerPlatz, tWarenLagerPlatz.kWarenLager, tWarenLagerPlatz.cName AS cLagerPlatz, " +
            "tArtikel.cArtNr, tArtikel.cName, tArtikel.cBarcode, tArtikel.cHAN, tArtikel.cUPC, tArtikel.cISBN, tArtikel.cASIN, tArtikel.nMHD, tArtikel.nCharge, " +
            "CASE WHEN tArtikel.cTeilbar = 'Y' THEN 1 ELSE 0 END AS nTeilbar, " +
            "CASE WHEN EXISTS (SELECT 1 FROM tGebinde WHERE tGebinde.kArtikel = Pos.kArtikel) THEN 1 ELSE 0 END AS bGebinde, " +
            "MIN(Pos.nStatus) AS nStatus, CONVERT(FLOAT, SUM(Pos.fAnzahl)) AS fPickMenge, MIN(ISNULL(Pos.nPickPrio, 0)) AS nPickPrio{0} " +
            "FROM tPicklistePos Pos JOIN tWarenLagerPlatz ON tWarenLagerPlatz.kWarenLagerPlatz = Pos.kWarenLagerPlatz " +
            "JOIN vWMSArtikel tArtikel ON tArtikel.kArtikel = Pos.kArtikel " +
            "LEFT JOIN tWarenLagerEingang Eingang ON Eingang.kWarenLagerEingang = Pos.kWarenlagereingang LEFT JOIN tLHM ON tLHM.kLHM = Eingang.kLHM " +
            "WHERE Pos.kPickliste = @kPickliste " +
            "GROUP BY Pos.kPickliste, Pos.kArtikel, Pos.kWarenLagerPlatz, tWarenLagerPlatz.kWarenLager, tWarenLagerPlatz.cName, tArtikel.cArtNr, tArtikel.cName, " +
            "tArtikel.cBarcode, tArtikel.cHAN, tArtikel.cUPC, tArtikel.cISBN, tArtikel.cASIN, tArtikel.nMHD, tArtikel.nCharge, tArtikel.cTeilbar, " +
            "CASE WHEN Pos.nStatus < 20 THEN 0 ELSE 1 END{1} " +
            "ORDER BY CASE WHEN MIN(Pos.nStatus) < 20 THEN 0 ELSE 1 END, MIN(ISNULL(Pos.nPickPrio, 0)), tWarenLagerPlatz.cName, tArtikel.cArtNr";

        /// <summary>
        /// Füllt die Liste mit den Picks der Pickliste, je Artikel und Platz einer: die offenen (Status unter 20) zuerst, nach
        /// Priorität und Platz, dann die gepickten.
        /// </summary>
        public void fillPickPosToPick(int kPickliste)
        {
            fillListFromDB(string.Format(cPickSpalten, "", ""), true, new pelriTix("@kPickliste", kPickliste));
        }

        /// <summary>
        /// Wie <see cref="fillPickPosToPick"/>, je Auftrag getrennt (für die Box des Auftrags auf dem Pickwagen); dazu die Box
        /// (kLHM, cLHMId), in der Gepicktes liegt.
        /// </summary>
        public void fillPickPosToRollKomm(int kPickliste)
        {
            fillListFromDB(string.Format(cPickSpalten, ", Pos.kBestellung, MIN(tLHM.kLHM) AS kLHM, MIN(tLHM.cLHMId) AS cLHMId", ", Pos.kBestellung"), true,
                new pelriTix("@kPickliste", kPickliste));
        }

        /// <summary>Füllt die Liste mit den offenen Positionen (Status unter 20) der Pickliste mit dem Artikel auf dem Platz.</summary>
        public void fillAllPickPosFromOnePick(int kPickliste, int kWarenLagerPlatz, int kArtikel)
        {
            fillListFromDB("SELECT * FROM tPicklistePos WHERE kPickliste = @kPickliste AND kWarenLagerPlatz = @kWarenLagerPlatz AND kArtikel = @kArtikel AND nStatus < 20",
                true, new pelriTix("@kPickliste", kPickliste), new pelriTix("@kWarenLagerPlatz", kWarenLagerPlatz), new pelriTix("@kArtikel", kArtikel));
        }

        /// <summary>Wie <see cref="fillAllPickPosFromOnePick"/>, nur die des Auftrags.</summary>
        public void fillAllPickPosFromOnePickRoKo(int kPickliste, int kWarenLagerPlatz, int kArtikel, int kBestellung)
        {
            fillListFromDB("SELECT * FROM tPicklistePos WHERE kPickliste = @kPickliste AND kWarenLagerPlatz = @kWarenLagerPlatz AND kArtikel = @kArtikel " +
                "AND kBestellung = @kBestellung AND nStatus < 20", true, new pelriTix("@kPickliste", kPickliste), new pelriTix("@kWarenLagerPlatz", kWarenLagerPlatz),
                new pelriTix("@kArtikel", kArtikel), new pelriTix("@kBestellung", kBestellung));
        }

        /// <summary>Füllt die Liste mit den offenen Positionen (Status unter 20) aller Picklisten mit dem Artikel auf dem Platz.</summary>
        public void fillAllPickPosFromOnePlatz(int kWarenLagerPlatz, int kArtikel)
        {
            fillListFromDB("SELECT * FROM tPicklistePos WHERE kWarenLagerPlatz = @kWarenLagerPlatz AND kArtikel = @kArtikel AND nStatus < 20", true,
                new pelriTix("@kWarenLagerPlatz", kWarenLagerPlatz), new pelriTix("@kArtikel", kArtikel));
        }

        /// <summary>
        /// Füllt die Liste mit dem, was von der Pickliste noch in keine Box gelegt ist (Status unter 30), je Auftrag, Artikel,
        /// Charge und MHD: Artikel, Auftrag (cBestellNr), die Box des Gepickten (kLHM, cLHMId), offene Menge (fGesAnzahl) und
        /// was davon schon in Boxen liegt (fGesAnzahlInBox).
        /// </summary>
        public void fillWithNotInBoxPos(int kPickliste, int kWarenLager)
        {
            fillListFromDB(
                "SELECT Pos.kArtikel, Pos.kBestellung, tBestellung.cBestellNr, tArtikel.cArtNr, tArtikel.cName, tArtikel.cBarcode, tArtikel.cHAN, tArtikel.cASIN, " +
                "tArtikel.cUPC, tArtikel.cISBN, tArtikel.nCharge, tArtikel.nMHD, CASE WHEN tArtikel.cTeilbar = 'Y' THEN 1 ELSE 0 END AS nTeilbar, " +
                "ISNULL(Eingang.cChargenNr, '') AS cCharge, ISNULL(CONVERT(NVARCHAR(10), Eingang.dMHD, 104), '') AS cMHD, MIN(tLHM.kLHM) AS kLHM, MIN(tLHM.cLHMId) AS cLHMId, " +
                "CONVERT(FLOAT, SUM(Pos.fAnzahl)) AS fGesAnzahl, CONVERT(FLOAT, ISNULL((SELECT SUM(InBox.fAnzahl) FROM tPicklistePos InBox WHERE InBox.kPickliste = Pos.kPickliste " +
                "AND InBox.kBestellung = Pos.kBestellung AND InBox.kArtikel = Pos.kArtikel AND InBox.nStatus >= 30), 0)) AS fGesAnzahlInBox " +
                "FROM tPicklistePos Pos JOIN tPickliste ON tPickliste.kPickliste = Pos.kPickliste JOIN vWMSArtikel tArtikel ON tArtikel.kArtikel = Pos.kArtikel " +
                "LEFT JOIN tBestellung ON tBestellung.kBestellung = Pos.kBestellung " +
                "LEFT JOIN tWarenLagerEingang Eingang ON Eingang.kWarenLagerEingang = Pos.kWarenlagereingang LEFT JOIN tLHM ON tLHM.kLHM = Eingang.kLHM " +
                "WHERE Pos.kPickliste = @kPickliste AND tPickliste.kWarenLager = @kWarenLager AND Pos.nStatus < 30 " +
                "GROUP BY Pos.kPickliste, Pos.kArtikel, Pos.kBestellung, tBestellung.cBestellNr, tArtikel.cArtNr, tArtikel.cName, tArtikel.cBarcode, tArtikel.cHAN, " +
                "tArtikel.cASIN, tArtikel.cUPC, tArtikel.cISBN, tArtikel.nCharge, tArtikel.nMHD, tArtikel.cTeilbar, ISNULL(Eingang.cChargenNr, ''), " +
                "ISNULL(CONVERT(NVARCHAR(10), Eingang.dMHD, 104), '') ORDER BY tBestellung.cBestellNr, tArtikel.cArtNr", true,
                new pelriTix("@kPickliste", kPickliste), new pelriTix("@kWarenLager", kWarenLager));
        }

        /// <summary>
        /// Füllt die Liste mit den Positionen der Pickliste, die schon in einer Box liegen (Status 30 bis unter 40): Artikel
        /// (cIsArtNr, cBarcode), Box (kLHM, cIsLhmId), Auftrag (cIsBestellNr) und Menge. <paramref name="bOption"/> lassen
        /// die Aufrufer weg oder geben false mit; es wirkt nicht.
        /// </summary>
        public void getAlreadyPicked(int kPickliste, int kWarenLager, bool bOption = false)
        {
            fillListFromDB(
                "SELECT Pos.*, tArtikel.cArtNr AS cIsArtNr, tArtikel.cBarcode, tLHM.kLHM, tLHM.cLHMId AS cIsLhmId, tBestellung.cBestellNr AS cIsBestellNr " +
                "FROM tPicklistePos Pos JOIN tPickliste ON tPickliste.kPickliste = Pos.kPickliste JOIN vWMSArtikel tArtikel ON tArtikel.kArtikel = Pos.kArtikel " +
                "LEFT JOIN tBestellung ON tBestellung.kBestellung = Pos.kBestellung " +
                "LEFT JOIN tWarenLagerEingang Eingang ON Eingang.kWarenLagerEingang = Pos.kWarenlagereingang LEFT JOIN tLHM ON tLHM.kLHM = Eingang.kLHM " +
                "WHERE Pos.kPickliste = @kPickliste AND tPickliste.kWarenLager = @kWarenLager AND Pos.nStatus >= 30 AND Pos.nStatus < 40 " +
                "ORDER BY tLHM.cLHMId, tArtikel.cArtNr", true, new pelriTix("@kPickliste", kPickliste), new pelriTix("@kWarenLager", kWarenLager));
        }

        /// <summary>Speichert jede Position (siehe <see cref="cylatroObjectList{T}.saveInDB"/>).</summary>
        public void Save()
        {
            saveInDB();
        }

        /// <summary>
        /// Löscht die Positionen und gibt, was sie auf ihrem Wareneingang reserviert haben, wieder frei.
        /// <paramref name="bOption"/> geben die Aufrufer als true mit oder lassen es weg; es wirkt nicht.
        /// </summary>
        public void deleteInDB(bool bOption = true)
        {
            foreach (cylatroPicklistepos oPosition in this.ToList())
            {
                DB.executeCommandSQL("UPDATE tWarenLagerEingang SET fAnzahlReserviertPickpos = fAnzahlReserviertPickpos - Pos.fAnzahl " +
                    "FROM tWarenLagerEingang JOIN tPicklistePos Pos ON Pos.kWarenlagereingang = tWarenLagerEingang.kWarenLagerEingang WHERE Pos.kPicklistePos = @kPicklistePos; " +
                    "DELETE FROM tPicklistePos WHERE kPicklistePos = @kPicklistePos", new pelriTix("@kPicklistePos", oPosition.kPicklistePos));
                Remove(oPosition);
            }
        }

        /// <summary>Die Vergleiche, die <see cref="fillByStatus"/> nimmt.</summary>
        private static readonly string[] aVergleiche = { "=", "<", ">", "<=", ">=", "<>" };

        /// <summary>
        /// Lädt die Positionen der Pickliste, deren Status mit <paramref name="cVergleich"/> (=, &lt;, &gt;, &lt;=, &gt;=, &lt;&gt;) zu
        /// <paramref name="nStatus"/> passt; ein anderer Vergleich wirft.
        /// </summary>
        public void fillByStatus(int kPickliste, int nStatus, string cVergleich)
        {
            if (System.Array.IndexOf(aVergleiche, cVergleich) < 0)
                throw new System.ArgumentException("Unbekannter Vergleich: " + cVergleich, nameof(cVergleich));
            fillListFromDB("SELECT * FROM tPicklistePos WHERE kPickliste = @kPickliste AND nStatus " + cVergleich + " @nStatus ORDER BY nPickPrio, kPicklistePos", true,
                new pelriTix("@kPickliste", kPickliste), new pelriTix("@nStatus", nStatus));
        }
    }
}
