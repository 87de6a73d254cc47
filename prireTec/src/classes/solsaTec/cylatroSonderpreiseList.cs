namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tSonderpreise.
    /// </summary>
    public class cylatroSonderpreiseList : cylatroObjectList<cylatroSonderpreise>
    {
        /// <summary>Füllt die Liste mit den Preisen des Sonderpreises je Kundengruppe und Shop.</summary>
        public void FillByArtikelSonderpreis(int kArtikelSonderpreis)
        {
            fillListFromDB("SELECT * FROM tSonderpreise WHERE kArtikelSonderpreis = @kArtikelSonderpreis", true,
                new pelriTix("@kArtikelSonderpreis", kArtikelSonderpreis));
        }
    }
}
