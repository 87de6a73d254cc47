namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus Verkauf.tAuftragLabel: ein Label (tLabel) an einem Auftrag (kAuftrag).
    /// </summary>
    public class cylatroAuftraglabel : cylatroObject
    {
        public cylatroAuftraglabel()
            : base("Verkauf.tAuftragLabel", "kAuftrag", "kLabel")
        {
        }

        public int kAuftrag
        {
            get { return getInt("kAuftrag"); }
            set { set("kAuftrag", value); }
        }

        public int kLabel
        {
            get { return getInt("kLabel"); }
            set { set("kLabel", value); }
        }
    }
}
