/*
 * Adds batch number, best-before date and creation time to a stock-issue record, read from and
 * written to named columns.
 */
using System;

namespace prireTec.classes.solsaTec
{
    public partial class cylatroWarenlagerausgang
    {
        public string cChargenNr
        {
            get { return get("cChargenNr", true); }
            set { set("cChargenNr", value); }
        }

        public DateTime? dMHD
        {
            // An empty column text gives null rather than calling getDate, so a record without a
            // best-before date reads as no date.
            get { return string.IsNullOrEmpty(get("dMHD", true)) ? (DateTime?)null : getDate("dMHD"); }
            set { set("dMHD", value); }
        }

        public DateTime dErstellt
        {
            get { return getDate("dErstellt"); }
            set { set("dErstellt", value); }
        }
    }
}
