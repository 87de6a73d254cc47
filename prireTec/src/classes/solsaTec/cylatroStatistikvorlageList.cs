namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tStatistikvorlage.
    /// </summary>
    public partial class cylatroStatistikvorlageList : cylatroObjectList<cylatroStatistikvorlage>
    {
    }
}
