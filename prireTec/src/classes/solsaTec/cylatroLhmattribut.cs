namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tLHMAttribut: eine Eigenschaft (ein Text) einer Box, nach der beim Kommissionieren zugeordnet wird.
    /// </summary>
    public partial class cylatroLhmattribut : cylatroObject
    {
        public cylatroLhmattribut()
            : base("tLHMAttribut", "kLHMAttribut")
        {
        }

        public int kLHMAttribut
        {
            get { return getInt("kLHMAttribut"); }
            set { set("kLHMAttribut", value); }
        }

        public int kLHM
        {
            get { return getInt("kLHM"); }
            set { set("kLHM", value); }
        }

        public string cAttribut
        {
            get { return get("cAttribut", true); }
            set { set("cAttribut", value); }
        }
    }
}
