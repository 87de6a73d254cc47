namespace melveFen.Classes.plattformen.calls.ebay
{
    /// <summary>
    /// The level of an entry of the eBay log book (ebay_logbuch.nStufe), as the first commit's eBay calls write it:
    /// 1 information, 2 warning (a cancellation that cannot be done), 5 error.
    /// </summary>
    public enum LogLevel
    {
        Info = 1,
        Warnung = 2,
        Fehler = 5,
    }
}
