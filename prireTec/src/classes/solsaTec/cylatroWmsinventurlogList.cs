namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tWMSInventurLog.
    /// </summary>
    public class cylatroWmsinventurlogList : cylatroObjectList<cylatroWmsinventurlog>
    {
        /// <summary>
        /// Füllt die Liste mit dem Sollbestand des Lagerplatzes (fMengeSoll) je Artikel, Charge und MHD, mit Artikelnummer, Name
        /// und Barcode; nur des Artikels (<paramref name="kArtikel"/> größer 0); mit <paramref name="bNurUngezaehlte"/> nur, was
        /// in der Inventur auf dem Platz noch nicht gezählt ist.
        /// </summary>
        public void getArtikelMengen(int kWmsInventur, int kWarenLagerPlatz, int kArtikel, bool bNurUngezaehlte)
        {
            fillListFromDB(
                "SELECT tWarenLagerEingang.kArtikel, tArtikel.cArtNr, tArtikel.cName, tArtikel.cBarcode, tWarenLagerEingang.cChargenNr AS cCharge, " +
                "tWarenLagerEingang.dMHD, CONVERT(FLOAT, SUM(tWarenLagerEingang.fAnzahlAktuell)) AS fMengeSoll " +
                "FROM tWarenLagerEingang JOIN vWMSArtikel tArtikel ON tArtikel.kArtikel = tWarenLagerEingang.kArtikel " +
                "WHERE tWarenLagerEingang.kWarenLagerPlatz = @kWarenLagerPlatz AND tWarenLagerEingang.fAnzahlAktuell > 0 " +
                (kArtikel > 0 ? "AND tWarenLagerEingang.kArtikel = @kArtikel " : "") +
                (bNurUngezaehlte ? "AND NOT EXISTS (SELECT 1 FROM tWmsInventurlog WHERE tWmsInventurlog.kWmsInventur = @kWmsInventur " +
                    "AND tWmsInventurlog.kWarenlagerPlatz = tWarenLagerEingang.kWarenLagerPlatz AND tWmsInventurlog.kArtikel = tWarenLagerEingang.kArtikel " +
                    "AND tWmsInventurlog.nTyp = 0) " : "") +
                "GROUP BY tWarenLagerEingang.kArtikel, tArtikel.cArtNr, tArtikel.cName, tArtikel.cBarcode, tWarenLagerEingang.cChargenNr, tWarenLagerEingang.dMHD " +
                "ORDER BY tArtikel.cArtNr", true,
                new pelriTix("@kWmsInventur", kWmsInventur), new pelriTix("@kWarenLagerPlatz", kWarenLagerPlatz), new pelriTix("@kArtikel", kArtikel));
        }

        /// <summary>Die Zählung der Liste mit Artikel, Charge und MHD der gegebenen; sonst null.</summary>
        public cylatroWmsinventurlog findInventurlog(cylatroWmsinventurlog oLog)
        {
            return lObject.Find(oVorhanden => oVorhanden.kArtikel == oLog.kArtikel && (oVorhanden.cCharge ?? "") == (oLog.cCharge ?? "")
                && oVorhanden.dMHD.Date == oLog.dMHD.Date);
        }

        /// <summary>
        /// Die Abfrage der Zählungen der Inventur auf dem Lagerplatz (kWmsInventurlog, gezählt fAnzahl, Bestand fMengeIst,
        /// fDifferenz) je Artikel, Charge und MHD; mit <paramref name="nMitUngezaehlten"/> 1 dazu der Bestand des Platzes, der noch
        /// nicht gezählt ist (kWmsInventurlog 0, fAnzahl 0).
        /// </summary>
        public SqlAbfrage getArtikelMengenWhileInventur(int kWmsInventur, int kWarenLagerPlatz, int nMitUngezaehlten)
        {
            return new SqlAbfrage(
                "SELECT Log.kWMSInventurLog AS kWmsInventurlog, Log.kArtikel, tArtikel.cArtNr, tArtikel.cArtNr AS cArtikelNr, tArtikel.cName, " +
                "tArtikel.cLagerArtikel AS cLagerartikel, Log.cCharge, Log.dMHD, Log.fAnzahl, Log.fAnzahl AS fMengeSoll, Log.fAnzahl - Log.fDifferenz AS fMengeIst, " +
                "Log.fDifferenz, Log.kWarenlagerPlatz FROM tWmsInventurlog Log JOIN tArtikel ON tArtikel.kArtikel = Log.kArtikel " +
                "WHERE Log.kWmsInventur = @kWmsInventur AND Log.kWarenlagerPlatz = @kWarenLagerPlatz " +
                "UNION ALL SELECT 0, Eingang.kArtikel, tArtikel.cArtNr, tArtikel.cArtNr, tArtikel.cName, tArtikel.cLagerArtikel, Eingang.cChargenNr, Eingang.dMHD, " +
                "0, 0, SUM(Eingang.fAnzahlAktuell), 0, Eingang.kWarenLagerPlatz FROM tWarenLagerEingang Eingang JOIN tArtikel ON tArtikel.kArtikel = Eingang.kArtikel " +
                "WHERE @nMitUngezaehlten = 1 AND Eingang.kWarenLagerPlatz = @kWarenLagerPlatz AND Eingang.fAnzahlAktuell > 0 " +
                "AND NOT EXISTS (SELECT 1 FROM tWmsInventurlog Log WHERE Log.kWmsInventur = @kWmsInventur AND Log.kWarenlagerPlatz = Eingang.kWarenLagerPlatz " +
                "AND Log.kArtikel = Eingang.kArtikel AND ISNULL(Log.cCharge, '') = ISNULL(Eingang.cChargenNr, '') AND ISNULL(Log.dMHD, 0) = ISNULL(Eingang.dMHD, 0)) " +
                "GROUP BY Eingang.kArtikel, tArtikel.cArtNr, tArtikel.cName, tArtikel.cLagerArtikel, Eingang.cChargenNr, Eingang.dMHD, Eingang.kWarenLagerPlatz",
                new pelriTix("@kWmsInventur", kWmsInventur), new pelriTix("@kWarenLagerPlatz", kWarenLagerPlatz), new pelriTix("@nMitUngezaehlten", nMitUngezaehlten));
        }
    }
}
