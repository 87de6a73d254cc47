using System;

namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tWMSInventurLog: eine Zählung einer WMS-Inventur.
    /// </summary>
    public partial class cylatroWmsinventurlog : cylatroObject
    {
        public cylatroWmsinventurlog()
            : base("tWMSInventurLog", "kWMSInventurLog")
        {
        }

        public int kArtikel
        {
            get { return getInt("kArtikel"); }
            set { set("kArtikel", value); }
        }

        public string cCharge
        {
            get { return get("cCharge", true); }
            set { set("cCharge", value); }
        }

        public DateTime dMHD
        {
            get { return getDate("dMHD"); }
            set { set("dMHD", value); }
        }
    }
}
