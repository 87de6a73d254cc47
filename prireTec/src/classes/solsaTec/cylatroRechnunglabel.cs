namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus dbo.tRechnungLabel: ein Label (tLabel) an einer Rechnung (kRechnung).
    /// </summary>
    public class cylatroRechnunglabel : cylatroObject
    {
        public cylatroRechnunglabel()
            : base("dbo.tRechnungLabel", "kRechnung", "kLabel")
        {
        }

        public int kRechnung
        {
            get { return getInt("kRechnung"); }
            set { set("kRechnung", value); }
        }

        public int kLabel
        {
            get { return getInt("kLabel"); }
            set { set("kLabel", value); }
        }
    }
}
