namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tBuchungsart.
    /// </summary>
    public class cylatroBuchungsartList : cylatroObjectList<cylatroBuchungsart>
    {
    }
}
