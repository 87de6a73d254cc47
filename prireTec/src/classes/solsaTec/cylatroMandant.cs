namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tMandant.
    /// </summary>
    public partial class cylatroMandant : cylatroObject
    {
        public cylatroMandant()
            : base("tMandant", "kMandant")
        {
        }

        public string cDB
        {
            get { return get("cDB", true); }
            set { set("cDB", value); }
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }
    }
}
