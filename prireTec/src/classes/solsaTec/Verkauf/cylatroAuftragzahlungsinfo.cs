namespace prireTec.classes.solsaTec.Verkauf
{
    /// <summary>
    /// Ein Datensatz aus Verkauf.tAuftragZahlungsinfo: die Bank- oder Kartendaten, mit denen ein Auftrag bezahlt wird.
    /// </summary>
    public partial class cylatroAuftragzahlungsinfo : cylatroObject
    {
        public cylatroAuftragzahlungsinfo()
            : base("Verkauf.tAuftragZahlungsinfo", "kAuftragZahlungsinfo")
        {
        }

        public int kAuftragZahlungsinfo
        {
            get { return getInt("kAuftragZahlungsinfo"); }
            set { set("kAuftragZahlungsinfo", value); }
        }

        public int kAuftrag
        {
            get { return getInt("kAuftrag"); }
            set { set("kAuftrag", value); }
        }
    }
}
