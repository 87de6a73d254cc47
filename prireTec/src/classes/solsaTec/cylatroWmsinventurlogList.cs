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
    }
}
