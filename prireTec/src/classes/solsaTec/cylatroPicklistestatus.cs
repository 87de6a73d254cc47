/*
 * Maps one tPicklisteStatus row onto typed properties, each reading or writing its column by name
 * through the base record, whose constructor fixes the table and key.
 */
using System;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tPicklisteStatus: ein Schritt in der Bearbeitung einer Pickliste, wann und von wem.
    /// </summary>
    public class cylatroPicklistestatus : cylatroPicklistestatusBase
    {
        public int kPicklisteStatus
        {
            get { return getInt("kPicklisteStatus"); }
            set { set("kPicklisteStatus", value); }
        }

        public int kPickliste
        {
            get { return getInt("kPickliste"); }
            set { set("kPickliste", value); }
        }

        public Status nStatus
        {
            // The column holds an int and is cast unchecked, so a stored value other than 10, 20,
            // 30 or 40 yields an unnamed Status.
            get { return (Status)getInt("nStatus"); }
            set { set("nStatus", (int)value); }
        }

        public int kBenutzer
        {
            get { return getInt("kBenutzer"); }
            set { set("kBenutzer", value); }
        }

        public DateTime dZeitstempel
        {
            get { return getDate("dZeitstempel"); }
            set { set("dZeitstempel", value); }
        }
    }
}
