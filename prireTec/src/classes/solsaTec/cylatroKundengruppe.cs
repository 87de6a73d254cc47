namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tKundenGruppe.
    /// </summary>
    public partial class cylatroKundengruppe : cylatroObject
    {
        public cylatroKundengruppe()
            : base("tKundenGruppe", "kKundenGruppe")
        {
        }

        /// <summary>Die Kundengruppe mit dem Schlüssel, aus der Datenbank gelesen.</summary>
        public cylatroKundengruppe(int kKundenGruppe)
            : this()
        {
            fillFromDB(kKundenGruppe);
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        public int kKundenGruppe
        {
            get { return getInt("kKundenGruppe"); }
            set { set("kKundenGruppe", value); }
        }

        /// <summary>Der Rabatt der Gruppe in Prozent.</summary>
        public double fRabatt
        {
            get { return getDouble("fRabatt"); }
            set { set("fRabatt", value); }
        }
    }
}
