namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tinetzahlungsinfo: die Zahlungsdaten, die ein Auftrag aus dem Internet mitbringt.
    /// </summary>
    public partial class cylatroInetzahlungsinfo : cylatroObject
    {
        public cylatroInetzahlungsinfo()
            : base("tinetzahlungsinfo", "kInetZahlungsInfo")
        {
        }

        public int kInetZahlungsInfo
        {
            get { return getInt("kInetZahlungsInfo"); }
            set { set("kInetZahlungsInfo", value); }
        }

        public int kBestellung
        {
            get { return getInt("kBestellung"); }
            set { set("kBestellung", value); }
        }
    }
}
