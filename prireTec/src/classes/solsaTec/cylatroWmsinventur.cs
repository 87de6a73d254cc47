using System;
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tWMSInventur: eine Inventur eines WMS-Lagers.
    /// </summary>
    public partial class cylatroWmsinventur : cylatroObject
    {
        public cylatroWmsinventur()
            : base("tWMSInventur", "kWMSInventur")
        {
        }

        public int nStatus
        {
            get { return getInt("nStatus"); }
            set { set("nStatus", value); }
        }

        public int kWmsInventur
        {
            get { return getInt("kWmsInventur"); }
            set { set("kWmsInventur", value); }
        }

        public string cKommentar
        {
            get { return get("cKommentar", true); }
            set { set("cKommentar", value); }
        }

        public DateTime dAngelegt
        {
            get { return getDate("dAngelegt"); }
            set { set("dAngelegt", value); }
        }
    }
}
