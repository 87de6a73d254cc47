namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tAttributSprache.
    /// </summary>
    public class cylatroAttributspracheList : cylatroObjectList<cylatroAttributsprache>
    {
    }
}
