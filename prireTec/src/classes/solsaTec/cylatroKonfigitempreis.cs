namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tkonfigitempreis: der Aufpreis eines Konfigurationsartikels für eine Kundengruppe (in no file; written
    /// from its caller, the price of an exchange article in a configuration).
    /// </summary>
    public class cylatroKonfigitempreis : cylatroObject
    {
        public cylatroKonfigitempreis()
            : base("tkonfigitempreis", "kKonfigitem", "kKundengruppe")
        {
        }

        public int kKonfigitem
        {
            get { return getInt("kKonfigitem"); }
            set { set("kKonfigitem", value); }
        }

        public int kKundengruppe
        {
            get { return getInt("kKundengruppe"); }
            set { set("kKundengruppe", value); }
        }

        /// <summary>Der Aufpreis: Prozent vom Nettopreis des Artikels (nTyp 1) oder ein fester Betrag.</summary>
        public double fPreis
        {
            get { return getDouble("fPreis"); }
            set { set("fPreis", value); }
        }

        public int nTyp
        {
            get { return getInt("nTyp"); }
            set { set("nTyp", value); }
        }
    }
}
