namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tArtikelSpeicher.
    /// </summary>
    public class jallaZaspeicherList : cylatroObjectList<jallaZaspeicher>
    {
        /// <summary>Füllt die Liste mit den aktiven Nummern der Artikel des Auftrags.</summary>
        public void fillByBestellung(int kBestellung)
        {
            fillListFromDB("SELECT tArtikelSpeicher.* FROM tArtikelSpeicher WHERE tArtikelSpeicher.nAktiv = 1 AND tArtikelSpeicher.kArtikel IN " +
                "(SELECT tArtikel_kArtikel FROM tbestellpos WHERE tBestellung_kBestellung = @kBestellung)", true, new pelriTix("@kBestellung", kBestellung));
        }
    }
}
