/*
 * Maps a tListViewExDateTimeFilter row keyed by kListViewExDateTimeFilter. The System import is
 * needed only for the DateTime of dValue, which is read with getDate, while the two numbers use
 * getInt and all three write through set.
 */
using System;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tListViewExDateTimeFilter.
    /// </summary>
    public partial class cylatroListViewexdatetimefilter : cylatroObject
    {
        public cylatroListViewexdatetimefilter()
            : base("tListViewExDateTimeFilter", "kListViewExDateTimeFilter")
        {
        }

        public DateTime dValue
        {
            get { return getDate("dValue"); }
            set { set("dValue", value); }
        }

        public int nListViewID
        {
            get { return getInt("nListViewID"); }
            set { set("nListViewID", value); }
        }

        public int nSelectedIndex
        {
            get { return getInt("nSelectedIndex"); }
            set { set("nSelectedIndex", value); }
        }
    }
}
