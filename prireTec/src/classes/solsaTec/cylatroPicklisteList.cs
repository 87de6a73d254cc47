using System.Linq;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tPickliste.
    /// </summary>
    public partial class cylatroPicklisteList : cylatroObjectList<cylatroPickliste>
    {
        /// <summary>Welche Picklisten das mobile Picken zeigt, nach dem Stand ihrer Positionen.</summary>
        public enum PicklistenStatusMde
        {
            /// <summary>Offen, noch nichts gepickt.</summary>
            Anstehend,
            /// <summary>Angefangen: ein Teil gepickt, ein Teil offen.</summary>
            Unterbrochen,
            /// <summary>Mit offenen Positionen (anstehend oder unterbrochen).</summary>
            OffenePicklisten,
            /// <summary>Alles gepickt, aber noch nicht alles in Boxen.</summary>
            FertigePicklisten
        }

        /// <summary>
        /// Füllt die Liste mit den Picklisten des Lagers, die nicht auf einem Pickwagen gepickt werden, im Stand
        /// <paramref name="eStatus"/> (Positionen unter Status 20 offen, ab 20 gepickt, ab 30 in einer Box); dazu Vorlage (cName,
        /// nQuickSlot, nEinArtikelPickliste), Anlage (dZeitstempel, cBenutzer) und die Zahl der Aufträge und Positionen.
        /// </summary>
        public void FillListOffenePicklistenForMde(int kWarenLager, PicklistenStatusMde eStatus)
        {
            string cStand;
            switch (eStatus)
            {
                case PicklistenStatusMde.Anstehend:
                    cStand = "Pos.nOffen > 0 AND Pos.nGepickt = 0";
                    break;
                case PicklistenStatusMde.Unterbrochen:
                    cStand = "Pos.nOffen > 0 AND Pos.nGepickt > 0";
                    break;
                case PicklistenStatusMde.OffenePicklisten:
                    cStand = "Pos.nOffen > 0";
                    break;
                default:
                    cStand = "Pos.nOffen = 0 AND Pos.nGepickt > Pos.nInBox";
                    break;
            }
            fillListFromDB(
                "SELECT tPickliste.*, Vorlage.cName, Vorlage.nQuickSlot, Vorlage.nEinArtikelPickliste, Angelegt.dZeitstempel, tBenutzer.cName AS cBenutzer, " +
                "Pos.nAnzahlAuftraege, Pos.nAnzahlPos FROM tPickliste " +
                "JOIN (SELECT kPickliste, COUNT(DISTINCT kBestellung) AS nAnzahlAuftraege, COUNT(*) AS nAnzahlPos, SUM(CASE WHEN nStatus < 20 THEN 1 ELSE 0 END) AS nOffen, " +
                "SUM(CASE WHEN nStatus >= 20 THEN 1 ELSE 0 END) AS nGepickt, SUM(CASE WHEN nStatus >= 30 THEN 1 ELSE 0 END) AS nInBox FROM tPicklistePos GROUP BY kPickliste) Pos " +
                "ON Pos.kPickliste = tPickliste.kPickliste " +
                "LEFT JOIN tPicklisteVorlage Vorlage ON Vorlage.kPicklisteVorlage = tPickliste.kPicklistenVorlage " +
                "LEFT JOIN tPicklisteStatus Angelegt ON Angelegt.kPicklisteStatus = tPickliste.kPicklisteStatusAngelegt " +
                "LEFT JOIN tBenutzer ON tBenutzer.kBenutzer = Angelegt.kBenutzer " +
                "WHERE tPickliste.kWarenLager = @kWarenLager AND ISNULL(Vorlage.kRollendeKommissionierungPickwagen, 0) = 0 AND " + cStand +
                " ORDER BY tPickliste.kPickliste", true, new pelriTix("@kWarenLager", kWarenLager));
        }

        /// <summary>
        /// Füllt die Liste mit den Picklisten des Lagers, die auf dem Pickwagen (seinem Lagerplatz) gepickt werden und noch nicht
        /// ganz in den Boxen liegen (eine Position unter Status 30).
        /// </summary>
        public void getPickwagenPickliste(int kPickwagen, int kWarenLager)
        {
            fillListFromDB(
                "SELECT tPickliste.* FROM tPickliste JOIN tPicklisteVorlage Vorlage ON Vorlage.kPicklisteVorlage = tPickliste.kPicklistenVorlage " +
                "WHERE Vorlage.kRollendeKommissionierungPickwagen = @kPickwagen AND tPickliste.kWarenLager = @kWarenLager " +
                "AND EXISTS (SELECT 1 FROM tPicklistePos WHERE tPicklistePos.kPickliste = tPickliste.kPickliste AND tPicklistePos.nStatus < 30)",
                true, new pelriTix("@kPickwagen", kPickwagen), new pelriTix("@kWarenLager", kWarenLager));
        }

        /// <summary>
        /// Füllt die Liste mit den nicht ausgelieferten Picklisten des Lagers, die vor mindestens <paramref name="nTage"/> Tagen
        /// angelegt wurden, mit ihrem Alter in Tagen (nDateDiff), die älteste zuerst.
        /// </summary>
        public void fillWithAllByErstelldatum(int nTage, int kWarenLager)
        {
            fillListFromDB("SELECT tPickliste.*, DATEDIFF(DAY, Angelegt.dZeitstempel, GETDATE()) AS nDateDiff FROM tPickliste " +
                "JOIN tPicklisteStatus Angelegt ON Angelegt.kPicklisteStatus = tPickliste.kPicklisteStatusAngelegt " +
                "WHERE tPickliste.kWarenLager = @kWarenLager AND tPickliste.nStatus < 40 AND DATEDIFF(DAY, Angelegt.dZeitstempel, GETDATE()) >= @nTage " +
                "ORDER BY Angelegt.dZeitstempel", true, new pelriTix("@kWarenLager", kWarenLager), new pelriTix("@nTage", nTage));
        }

        /// <summary>
        /// Füllt die Liste mit den Picklisten des Lagers, die der Wareneingang für einen Auftrag angelegt hat (Vorlage -1: direkt
        /// versenden, -2: Versandbox) und deren Position nie in eine Box oder den Versand kam (Status unter 30).
        /// </summary>
        public void fillWithAllFromWeInWrongStatus(int kWarenLager)
        {
            fillListFromDB("SELECT tPickliste.* FROM tPickliste WHERE tPickliste.kWarenLager = @kWarenLager AND tPickliste.kPicklistenVorlage IN (-1, -2) " +
                "AND EXISTS (SELECT 1 FROM tPicklistePos WHERE tPicklistePos.kPickliste = tPickliste.kPickliste AND tPicklistePos.nStatus < 30) " +
                "ORDER BY tPickliste.kPickliste", true, new pelriTix("@kWarenLager", kWarenLager));
        }

        /// <summary>Die Pickliste mit dem Schlüssel; leer, wenn es sie nicht gibt.</summary>
        public static cylatroPicklisteList FindByPickliste(int kPickliste)
        {
            var lListe = new cylatroPicklisteList();
            lListe.fillListFromDB("SELECT * FROM tPickliste WHERE kPickliste = @kPickliste", true, new pelriTix("@kPickliste", kPickliste));
            return lListe;
        }

        /// <summary>
        /// Die Picklisten des Lagers mit einer Position des Artikels (eine seiner Nummern), die noch in keiner Box ist (Status unter 30).
        /// <paramref name="lGescannteArtikel"/> (die schon so gesuchten Nummern) wirkt hier nicht.
        /// </summary>
        public static cylatroPicklisteList GetAllWithArtikelForBox(string cArtikel, int kWarenLager, System.Collections.Generic.List<string> lGescannteArtikel)
        {
            var lPicklisten = new cylatroPicklisteList();
            lPicklisten.fillListFromDB("SELECT * FROM tPickliste WHERE kWarenLager = @kWarenLager AND kPickliste IN (SELECT Pos.kPickliste FROM tPicklistePos Pos " +
                "JOIN tArtikel ON tArtikel.kArtikel = Pos.kArtikel WHERE Pos.nStatus < 30 AND (tArtikel.cArtNr = @cArtikel OR tArtikel.cBarcode = @cArtikel " +
                "OR EXISTS (SELECT 1 FROM tArtikelSpeicher WHERE tArtikelSpeicher.kArtikel = Pos.kArtikel AND tArtikelSpeicher.cNummer = @cArtikel AND tArtikelSpeicher.nAktiv = 1))) " +
                "ORDER BY kPickliste", true, new pelriTix("@kWarenLager", kWarenLager), new pelriTix("@cArtikel", cArtikel ?? ""));
            return lPicklisten;
        }

        /// <summary>
        /// Die Abfrage aller Picklisten des Lagers mit offenen Positionen: mit <paramref name="bVerpacken"/> die noch nicht
        /// ausgelieferten (Status unter 40), wie der Packtisch sie zeigt, sonst die noch in keiner Box (unter 30).
        /// </summary>
        public SqlAbfrage fillWithOpenPL(int kWarenLager, bool bVerpacken)
        {
            return OffenePicklistenAbfrage(kWarenLager, null, bVerpacken ? 40 : 30);
        }

        /// <summary>
        /// Der Auftrag der Pickliste (ihr Schlüssel als Text), wenn auf ihr genau ein Auftrag noch nicht ausgeliefert ist (Status
        /// unter 40); sonst 0.
        /// </summary>
        public static int GetBestellungCountFromAktivPickliste(string cPickliste)
        {
            int kPickliste;
            if (!int.TryParse((cPickliste ?? "").Trim(), out kPickliste) || kPickliste <= 0)
            {
                return 0;
            }
            var lAuftraege = new cylatroObjectList<cylatroObject>();
            lAuftraege.fillListFromDB("SELECT DISTINCT kBestellung FROM tPicklistePos WHERE kPickliste = @kPickliste AND nStatus < 40", true,
                new pelriTix("@kPickliste", kPickliste));
            return lAuftraege.Count == 1 ? lAuftraege[0].getInt("kBestellung") : 0;
        }

        /// <summary>
        /// Die Picklisten des Lagers mit einer nicht ausgelieferten Position (Status unter 40) des Artikels (Artikelnummer,
        /// Barcode oder aktive Nummer) und mit einer jeden der zuvor so gescannten Nummern <paramref name="lGescannteArtikel"/>:
        /// so engen weitere Scans die Picklisten ein.
        /// </summary>
        public static cylatroPicklisteList GetAllWithArtikel(string cArtikel, int kWarenLager, System.Collections.Generic.List<string> lGescannteArtikel)
        {
            var lParameter = new System.Collections.Generic.List<pelriTix> { new pelriTix("@kWarenLager", kWarenLager) };
            var lBedingungen = new System.Collections.Generic.List<string>();
            foreach (string cNummer in new[] { cArtikel ?? "" }.Concat(lGescannteArtikel ?? new System.Collections.Generic.List<string>()).Distinct())
            {
                string cName = "@cArtikel" + lParameter.Count;
                lParameter.Add(new pelriTix(cName, cNummer));
                lBedingungen.Add("EXISTS (SELECT 1 FROM tPicklistePos Pos JOIN tArtikel ON tArtikel.kArtikel = Pos.kArtikel " +
                    "WHERE Pos.kPickliste = tPickliste.kPickliste AND Pos.nStatus < 40 AND (tArtikel.cArtNr = " + cName + " OR tArtikel.cBarcode = " + cName +
                    " OR EXISTS (SELECT 1 FROM tArtikelSpeicher WHERE tArtikelSpeicher.kArtikel = Pos.kArtikel AND tArtikelSpeicher.cNummer = " + cName +
                    " AND tArtikelSpeicher.nAktiv = 1)))");
            }
            var lPicklisten = new cylatroPicklisteList();
            lPicklisten.fillListFromDB("SELECT * FROM tPickliste WHERE kWarenLager = @kWarenLager AND " + string.Join(" AND ", lBedingungen) +
                " ORDER BY kPickliste", true, lParameter.ToArray());
            return lPicklisten;
        }

        /// <summary>
        /// Die Picklisten des Lagers mit einer nicht ausgelieferten Position (Status unter 40) des Auftrags mit der Auftragsnummer,
        /// je Pickliste mit dem Auftrag (kBestellung).
        /// </summary>
        public static cylatroPicklisteList GetAllWithAustrag(string cBestellNr, int kWarenLager)
        {
            var lPicklisten = new cylatroPicklisteList();
            lPicklisten.fillListFromDB("SELECT DISTINCT tPickliste.*, tBestellung.kBestellung FROM tPickliste " +
                "JOIN tPicklistePos Pos ON Pos.kPickliste = tPickliste.kPickliste AND Pos.nStatus < 40 " +
                "JOIN tBestellung ON tBestellung.kBestellung = Pos.kBestellung " +
                "WHERE tPickliste.kWarenLager = @kWarenLager AND tBestellung.cBestellNr = @cBestellNr ORDER BY tPickliste.kPickliste", true,
                new pelriTix("@kWarenLager", kWarenLager), new pelriTix("@cBestellNr", (cBestellNr ?? "").Trim()));
            return lPicklisten;
        }

        /// <summary>
        /// Die Abfrage der Picklisten des Lagers mit Positionen, die noch nicht in einer Box sind (Status unter 30), wie das Füllen
        /// der Boxen sie zeigt; mit <paramref name="lPicklisten"/> nur diese.
        /// </summary>
        public SqlAbfrage GetSqlWithOpenPLForBox(int kWarenLager, cylatroPicklisteList lPicklisten)
        {
            return OffenePicklistenAbfrage(kWarenLager, lPicklisten, 30);
        }

        /// <summary>
        /// Die Abfrage der Picklisten des Lagers mit Positionen, die noch nicht ausgeliefert sind (Status unter 40), wie der Packtisch
        /// sie zeigt; mit <paramref name="lPicklisten"/> nur diese.
        /// </summary>
        public static SqlAbfrage GetWithOpenPLEingeschraenktSql(int kWarenLager, cylatroPicklisteList lPicklisten)
        {
            return OffenePicklistenAbfrage(kWarenLager, lPicklisten, 40);
        }

        /// <summary>
        /// Die Picklisten des Lagers mit einer Position unter dem Status, mit Vorlage (cName), Anlage (dZeitstempel, cBenutzer) und
        /// der Zahl ihrer Aufträge und Positionen; mit <paramref name="lPicklisten"/> nur diese.
        /// </summary>
        private static SqlAbfrage OffenePicklistenAbfrage(int kWarenLager, cylatroPicklisteList lPicklisten, int nStatusUnter)
        {
            var lParameter = new System.Collections.Generic.List<pelriTix> { new pelriTix("@kWarenLager", kWarenLager), new pelriTix("@nStatusUnter", nStatusUnter) };
            string cNur = "";
            if (lPicklisten != null)
            {
                var lNamen = new System.Collections.Generic.List<string> { "0" };
                foreach (cylatroPickliste oPickliste in lPicklisten)
                {
                    lNamen.Add("@kPickliste" + lNamen.Count);
                    lParameter.Add(new pelriTix(lNamen[lNamen.Count - 1], oPickliste.kPickliste));
                }
                cNur = " AND tPickliste.kPickliste IN (" + string.Join(", ", lNamen) + ")";
            }
            return new SqlAbfrage(
                "SELECT tPickliste.*, Vorlage.cName, Angelegt.dZeitstempel, tBenutzer.cName AS cBenutzer, Pos.nAnzahlAuftraege, Pos.nAnzahlPos FROM tPickliste " +
                "JOIN (SELECT kPickliste, COUNT(DISTINCT kBestellung) AS nAnzahlAuftraege, COUNT(*) AS nAnzahlPos FROM tPicklistePos WHERE nStatus < @nStatusUnter " +
                "GROUP BY kPickliste) Pos ON Pos.kPickliste = tPickliste.kPickliste " +
                "LEFT JOIN tPicklisteVorlage Vorlage ON Vorlage.kPicklisteVorlage = tPickliste.kPicklistenVorlage " +
                "LEFT JOIN tPicklisteStatus Angelegt ON Angelegt.kPicklisteStatus = tPickliste.kPicklisteStatusAngelegt " +
                "LEFT JOIN tBenutzer ON tBenutzer.kBenutzer = Angelegt.kBenutzer " +
                "WHERE tPickliste.kWarenLager = @kWarenLager" + cNur, lParameter.ToArray());
        }
    }
}
