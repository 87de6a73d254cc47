namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tEingangsrechnungZusatzkosten.
    /// </summary>
    public partial class cylatroEingangsrechnungzusatzkosten : cylatroObject
    {
        public cylatroEingangsrechnungzusatzkosten()
            : base("tEingangsrechnungZusatzkosten", "kEingangsrechnungZusatzkosten")
        {
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        public int kZusatzkosten
        {
            get { return getInt("kZusatzkosten"); }
            set { set("kZusatzkosten", value); }
        }
    }
}
