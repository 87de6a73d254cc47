namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tWarenlagereinganghistorie.
    /// </summary>
    public class cylatroWarenlagereinganghistorieList : cylatroObjectList<cylatroWarenlagereinganghistorie>
    {
        /// <summary>
        /// Die letzten Umlagerungen (von einem Platz auf einen anderen) des angemeldeten Benutzers in das Lager, die neueste
        /// zuerst: Artikelnummer (cArtNr), Menge (fAnzahl), Start- und Zielplatz (StartPlatz, ZielPlatz) und Zeitpunkt.
        /// </summary>
        public void getWarenlagerEingaengeForWMSUmlagerung(int kWarenLager)
        {
            fillListFromDB(@"SELECT TOP 20 tWarenlagereinganghistorie.*, tArtikel.cArtNr, Start.cName AS StartPlatz, Ziel.cName AS ZielPlatz
                             FROM tWarenlagereinganghistorie
                             JOIN tWarenLagerEingang ON tWarenLagerEingang.kWarenLagerEingang = tWarenlagereinganghistorie.kWarenLagerEingang
                             JOIN tArtikel ON tArtikel.kArtikel = tWarenLagerEingang.kArtikel
                             JOIN tWarenLagerPlatz AS Start ON Start.kWarenLagerPlatz = tWarenlagereinganghistorie.kWarenLagerPlatzStart
                             JOIN tWarenLagerPlatz AS Ziel ON Ziel.kWarenLagerPlatz = tWarenlagereinganghistorie.kWarenLagerPlatzZiel
                             WHERE Ziel.kWarenLager = @kWarenLager AND tWarenlagereinganghistorie.kBenutzer = @kBenutzer
                             ORDER BY tWarenlagereinganghistorie.dZeitstempel DESC",
                true, new pelriTix("@kWarenLager", kWarenLager), new pelriTix("@kBenutzer", DB.kAngemeldeterBenutzer));
        }
    }
}
