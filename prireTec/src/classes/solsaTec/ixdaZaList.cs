namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tZahlungsart.
    /// </summary>
    public class ixdaZaList : cylatroObjectList<ixdaZa>
    {
    }
}
