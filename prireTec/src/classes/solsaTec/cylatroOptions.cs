namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tOptions.
    /// </summary>
    public partial class cylatroOptions : cylatroObject
    {
        public cylatroOptions()
            : base("tOptions", "kOption")
        {
        }

        public string cValue
        {
            get { return get("cValue", true); }
            set { set("cValue", value); }
        }
    }
}
