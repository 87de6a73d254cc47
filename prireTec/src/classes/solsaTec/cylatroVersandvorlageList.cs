namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tVersandvorlage.
    /// </summary>
    public class cylatroVersandvorlageList : cylatroObjectList<cylatroVersandvorlage>
    {
    }
}
