namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tFirmaUStIdNr.
    /// </summary>
    public class cylatroFirmaustidnrList : cylatroObjectList<cylatroFirmaustidnr>
    {
        /// <summary>Die Umsatzsteuer-Identifikationsnummern der Firma.</summary>
        public static cylatroFirmaustidnrList FindByFirma(int kFirma)
        {
            var lNummern = new cylatroFirmaustidnrList();
            lNummern.fillListFromDB("SELECT * FROM tFirmaUStIdNr WHERE kFirma = @kFirma", true, new pelriTix("@kFirma", kFirma));
            return lNummern;
        }
    }
}
