namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tStatistikvorlage.
    /// </summary>
    public class cylatroStatistikvorlageList : cylatroObjectList<cylatroStatistikvorlage>
    {
    }
}
