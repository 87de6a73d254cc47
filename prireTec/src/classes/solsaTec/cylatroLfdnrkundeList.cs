namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tlfdnrkunde.
    /// </summary>
    public class cylatroLfdnrkundeList : cylatroObjectList<cylatroLfdnrkunde>
    {
    }
}
