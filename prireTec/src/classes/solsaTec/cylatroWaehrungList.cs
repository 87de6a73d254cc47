namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tWaehrung.
    /// </summary>
    public class cylatroWaehrungList : cylatroObjectList<cylatroWaehrung>
    {
    }
}
