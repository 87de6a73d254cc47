namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tBestellung.
    /// </summary>
    public partial class cylatroBestellung : cylatroObject
    {
        public cylatroBestellung()
            : base("tBestellung", "kBestellung")
        {
        }

        public string cBestellNr
        {
            get { return get("cBestellNr", true); }
            set { set("cBestellNr", value); }
        }

        public int kBestellung
        {
            get { return getInt("kBestellung"); }
            set { set("kBestellung", value); }
        }

        /// <summary>Lädt den Datensatz mit dem Schlüssel.</summary>
        public cylatroBestellung(long kBestellung)
            : this()
        {
            fillFromDB((int)kBestellung);
        }
    }
}
