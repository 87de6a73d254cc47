namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tLieferant.
    /// </summary>
    public partial class cylatroLieferant : cylatroObject
    {
        public cylatroLieferant()
            : base("tLieferant", "kLieferant")
        {
        }

        public string cEMail
        {
            get { return get("cEMail", true); }
            set { set("cEMail", value); }
        }

        public string cFirma
        {
            get { return get("cFirma", true); }
            set { set("cFirma", value); }
        }

        public int kLieferant
        {
            get { return getInt("kLieferant"); }
            set { set("kLieferant", value); }
        }
    }
}
