namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus tStatistikAuswertungstyp.
    /// </summary>
    public class cylatroStatistikauswertungstypList : cylatroObjectList<cylatroStatistikauswertungstyp>
    {
    }
}
