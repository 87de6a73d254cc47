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

        /// <summary>Die Umsatzsteuer-Identifikationsnummern, deren Land auch als Versandland gilt (<paramref name="bAuchAlsVersandlandBetrachten"/> 1) oder nicht (0).</summary>
        public static cylatroFirmaustidnrList FindByAuchAlsVersandlandBetrachten(int bAuchAlsVersandlandBetrachten)
        {
            var lNummern = new cylatroFirmaustidnrList();
            lNummern.fillListFromDB("SELECT * FROM tFirmaUStIdNr WHERE bAuchAlsVersandlandBetrachten = @bAuchAlsVersandlandBetrachten", true,
                new pelriTix("@bAuchAlsVersandlandBetrachten", bAuchAlsVersandlandBetrachten));
            return lNummern;
        }
    }
}
