namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tMahnstufe: eine Stufe des Mahnwesens einer Firma und Kundengruppe (0: alle).
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.Table("tMahnstufe")]
    public partial class cylatroMahnstufe : cylatroObject
    {
        public cylatroMahnstufe()
            : base("tMahnstufe", "kMahnstufe")
        {
        }

        public int kMahnstufe
        {
            get { return getInt("kMahnstufe"); }
            set { set("kMahnstufe", value); }
        }

        /// <summary>Die Firma (0: die Standardfirma, für alle Firmen).</summary>
        public int kFirma
        {
            get { return getInt("kFirma"); }
            set { set("kFirma", value); }
        }

        /// <summary>Die Kundengruppe (0: alle Kundengruppen).</summary>
        public int kKundengruppe
        {
            get { return getInt("kKundengruppe"); }
            set { set("kKundengruppe", value); }
        }

        public int nStufe
        {
            get { return getInt("nStufe"); }
            set { set("nStufe", value); }
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        /// <summary>Tage, die die Mahnung bis zur neuen Zahlungsfrist gibt.</summary>
        public int nZahlungsfrist
        {
            get { return getInt("nZahlungsfrist"); }
            set { set("nZahlungsfrist", value); }
        }

        /// <summary>Tage nach dem Zahlungsziel, bevor die Stufe gemahnt wird.</summary>
        public int nKarenzzeit
        {
            get { return getInt("nKarenzzeit"); }
            set { set("nKarenzzeit", value); }
        }

        public decimal fGebuehrPauschal
        {
            get { return GetDecimalOrDefault("fGebuehrPauschal"); }
            set { set("fGebuehrPauschal", value); }
        }

        /// <summary>Jahreszins in Prozent auf den offenen Betrag.</summary>
        public decimal fVerzugszinssatz
        {
            get { return GetDecimalOrDefault("fVerzugszinssatz"); }
            set { set("fVerzugszinssatz", value); }
        }
    }
}
