/*
 * Maps a row of tStatistikvorlageCharteinstellung, keyed by kStatistikvorlageCharteinstellung,
 * with its name and value as string columns.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tStatistikvorlageCharteinstellung.
    /// </summary>
    public partial class cylatroStatistikvorlagecharteinstellung : cylatroObject
    {
        /// <summary>
        /// The other part of this class reaches this table and key through this().
        /// </summary>
        public cylatroStatistikvorlagecharteinstellung()
            : base("tStatistikvorlageCharteinstellung", "kStatistikvorlageCharteinstellung")
        {
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        public string cValue
        {
            get { return get("cValue", true); }
            set { set("cValue", value); }
        }
    }
}
