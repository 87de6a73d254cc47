namespace prireTec.classes.solsaTec
{
    public partial class cylatroVersandart
    {
        public string cInet
        {
            get { return get("cInet", true); }
            set { set("cInet", value); }
        }

        public double fMwSt
        {
            get { return getDouble("fMwSt"); }
            set { set("fMwSt", value); }
        }

        public int kMainVersandart
        {
            get { return getInt("kMainVersandart"); }
            set { set("kMainVersandart", value); }
        }
    }
}
