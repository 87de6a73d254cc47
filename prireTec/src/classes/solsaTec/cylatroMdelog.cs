namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tMdeLog: ein Protokolleintrag eines mobilen Geräts, den der MDE-Server sammelt.
    /// </summary>
    public partial class cylatroMdelog : cylatroObject
    {
        public cylatroMdelog()
            : base("tMdeLog", "kMdeLog")
        {
        }

        /// <summary>Rechner des MDE-Servers, der den Eintrag entgegennahm.</summary>
        public string cServer
        {
            get { return get("cServer", true); }
            set { set("cServer", value); }
        }
    }
}
