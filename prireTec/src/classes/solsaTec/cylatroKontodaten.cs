namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tkontodaten: die Bankverbindung oder Kreditkarte eines Kunden.
    /// </summary>
    public partial class cylatroKontodaten : cylatroObject
    {
        public cylatroKontodaten()
            : base("tkontodaten", "kKontoDaten")
        {
        }

        public int kKontoDaten
        {
            get { return getInt("kKontoDaten"); }
            set { set("kKontoDaten", value); }
        }

        /// <summary>Der Lieferant der Bankverbindung (0 bei der eines Kunden).</summary>
        public int kLieferant
        {
            get { return getInt("kLieferant"); }
            set { set("kLieferant", value); }
        }

        public int kKunde
        {
            get { return getInt("kKunde"); }
            set { set("kKunde", value); }
        }
    }
}
