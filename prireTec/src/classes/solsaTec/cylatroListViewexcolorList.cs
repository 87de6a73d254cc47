namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tListViewExColor.
    /// </summary>
    public class cylatroListViewexcolorList : cylatroObjectList<cylatroListViewexcolor>
    {
    }
}
