namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus Verkauf.tAuftrag.
    /// </summary>
    public partial class cylatroAuftrag : cylatroObject
    {
        public cylatroAuftrag()
            : base("Verkauf.tAuftrag", "kAuftrag")
        {
        }

        public int kAuftrag
        {
            get { return getInt("kAuftrag"); }
            set { set("kAuftrag", value); }
        }
    }
}
