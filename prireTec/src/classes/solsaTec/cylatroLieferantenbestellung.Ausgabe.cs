namespace prireTec.classes.solsaTec
{
    public partial class cylatroLieferantenbestellung
    {
        public int kFirma
        {
            get { return getInt("kFirma"); }
            set { set("kFirma", value); }
        }

        public int kSprache
        {
            get { return getInt("kSprache"); }
            set { set("kSprache", value); }
        }
    }
}
