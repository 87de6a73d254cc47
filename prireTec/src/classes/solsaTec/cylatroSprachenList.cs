namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tSprache.
    /// </summary>
    public class cylatroSprachenList : cylatroObjectList<cylatroSprachen>
    {    }
}
