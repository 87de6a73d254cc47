namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Das eBay-Protokoll (ebay_log).
    /// </summary>
    public static class cylatroEbay_log
    {
        /// <summary>Schreibt einen Eintrag mit dem Text ins eBay-Protokoll.</summary>
        public static void Log(string cLog)
        {
            DB.executeCommandSQL("INSERT INTO dbo.ebay_log (dDatum, cLog) VALUES (GETDATE(), @cLog)", new pelriTix("@cLog", cLog));
        }
    }
}
