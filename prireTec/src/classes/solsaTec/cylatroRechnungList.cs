namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tRechnung.
    /// </summary>
    public class cylatroRechnungList : cylatroObjectList<cylatroRechnung>
    {
    }
}
