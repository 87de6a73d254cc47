namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tListViewExHeader.
    /// </summary>
    public class cylatroListViewexheaderList : cylatroObjectList<cylatroListViewexheader>
    {
    }
}
