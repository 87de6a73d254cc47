namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus dbo.tKundeLabel: ein Label (tLabel) an einem Kunden (kKunde).
    /// </summary>
    public class cylatroKundelabel : cylatroObject
    {
        public cylatroKundelabel()
            : base("dbo.tKundeLabel", "kKunde", "kLabel")
        {
        }

        public int kKunde
        {
            get { return getInt("kKunde"); }
            set { set("kKunde", value); }
        }

        public int kLabel
        {
            get { return getInt("kLabel"); }
            set { set("kLabel", value); }
        }
    }
}
