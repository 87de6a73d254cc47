namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tBestellung.
    /// </summary>
    public class cylatroBestellungList : cylatroObjectList<cylatroBestellung>
    {
    }
}
