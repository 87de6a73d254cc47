/*
 * Maps one row of tAnfangsnr, keyed by kAnfangsnr, onto three string properties, each read with
 * get and written with set under its own column name.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tAnfangsnr, der alten Tabelle der Nummernpräfixe und -suffixe.
    /// </summary>
    public partial class cylatroAnfangsnr : cylatroObject
    {
        public cylatroAnfangsnr()
            : base("tAnfangsnr", "kAnfangsnr")
        {
        }

        /// <summary>
        /// Only these three columns are exposed; the key column has no property in this class.
        /// </summary>
        public string sRPre
        {
            get { return get("sRPre", true); }
            set { set("sRPre", value); }
        }

        public string sKPre
        {
            get { return get("sKPre", true); }
            set { set("sKPre", value); }
        }

        public string sKPost
        {
            get { return get("sKPost", true); }
            set { set("sKPost", value); }
        }
    }
}
