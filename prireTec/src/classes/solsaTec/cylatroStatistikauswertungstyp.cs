namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tStatistikauswertungstyp.
    /// </summary>
    public partial class cylatroStatistikauswertungstyp : cylatroObject
    {
        public cylatroStatistikauswertungstyp()
            : base("tStatistikauswertungstyp", "kStatistikauswertungstyp")
        {
        }
    }
}
