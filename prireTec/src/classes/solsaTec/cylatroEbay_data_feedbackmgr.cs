namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus ebay_data_feedbackmgr: die Bewertungsstrategie eines eBay-Kontos, wann es selbst bewertet
    /// (Spalten und Strategien in <see cref="cylatroEbay_data_feedbackmgrBase"/>).
    /// </summary>
    public class cylatroEbay_data_feedbackmgr : cylatroEbay_data_feedbackmgrBase
    {
    }
}
