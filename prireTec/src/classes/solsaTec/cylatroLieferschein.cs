namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tLieferschein.
    /// </summary>
    public partial class cylatroLieferschein : cylatroObject
    {
        public cylatroLieferschein()
            : base("tLieferschein", "kLieferschein")
        {
        }

        public string cLieferscheinNr
        {
            get { return get("cLieferscheinNr", true); }
            set { set("cLieferscheinNr", value); }
        }

        public int kLieferschein
        {
            get { return getInt("kLieferschein"); }
            set { set("kLieferschein", value); }
        }
    }
}
