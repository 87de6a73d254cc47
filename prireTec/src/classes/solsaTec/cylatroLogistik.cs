namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tLogistik.
    /// </summary>
    public partial class cylatroLogistik : cylatroObject
    {
        public cylatroLogistik()
            : base("tLogistik", "kLogistik")
        {
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        public int kLogistik
        {
            get { return getInt("kLogistik"); }
            set { set("kLogistik", value); }
        }
    }
}
