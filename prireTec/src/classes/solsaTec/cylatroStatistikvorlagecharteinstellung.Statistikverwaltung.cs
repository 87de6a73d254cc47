/*
 * Adds a constructor that sets a chart setting's name, value, owning template and sort position in
 * one call, plus the kStatistikVorlage and nSort columns, each read and written by column name.
 */
namespace prireTec.classes.solsaTec
{
    public partial class cylatroStatistikvorlagecharteinstellung
    {
        /// <summary>
        /// this() runs first, so the table and key are set before the four columns are written.
        /// </summary>
        public cylatroStatistikvorlagecharteinstellung(string cName, string cValue, int kStatistikVorlage, int nSort)
            : this()
        {
            this.cName = cName;
            this.cValue = cValue;
            this.kStatistikVorlage = kStatistikVorlage;
            this.nSort = nSort;
        }

        public int kStatistikVorlage
        {
            get { return getInt("kStatistikVorlage"); }
            set { set("kStatistikVorlage", value); }
        }

        public int nSort
        {
            get { return getInt("nSort"); }
            set { set("nSort", value); }
        }
    }
}
