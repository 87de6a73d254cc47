namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tListViewExSummary.
    /// </summary>
    public class cylatroListViewexsummaryList : cylatroObjectList<cylatroListViewexsummary>
    {
    }
}
