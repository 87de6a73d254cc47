namespace prireTec.classes.solsaTec.Verkauf
{
    /// <summary>
    /// Ein Datensatz aus Verkauf.tAuftragAttribut: ein Attribut (tAttribut) am Auftrag; sein Wert steht in
    /// Verkauf.tAuftragAttributSprache.
    /// </summary>
    public class cylatroAuftragattribut : cylatroObject
    {
        public cylatroAuftragattribut()
            : base("Verkauf.tAuftragAttribut", "kAuftragAttribut")
        {
        }

        public int kAuftragAttribut
        {
            get { return getInt("kAuftragAttribut"); }
            set { set("kAuftragAttribut", value); }
        }

        public int kAuftrag
        {
            get { return getInt("kAuftrag"); }
            set { set("kAuftrag", value); }
        }

        public int kAttribut
        {
            get { return getInt("kAttribut"); }
            set { set("kAttribut", value); }
        }
    }
}
