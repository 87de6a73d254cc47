namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tLaufendeNummern: die laufende Nummer einer Vorgangsart (cName), je Firma.
    /// </summary>
    public partial class cylatroLaufendenummern : cylatroObject
    {
        public cylatroLaufendenummern()
            : base("tLaufendeNummern", "kLaufendeNummer")
        {
        }

        /// <summary>Lädt den Datensatz mit dem Schlüssel.</summary>
        public cylatroLaufendenummern(int kLaufendeNummer)
            : this()
        {
            fillFromDB(kLaufendeNummer);
        }

        public int kLaufendeNummer
        {
            get { return getInt("kLaufendeNummer"); }
            set { set("kLaufendeNummer", value); }
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        public string cPrefix
        {
            get { return get("cPrefix", true); }
            set { set("cPrefix", value); }
        }

        public long nNummer
        {
            get { return long.TryParse(get("nNummer", true), out long nNummer) ? nNummer : 0; }
            set { set("nNummer", value); }
        }

        public string cSuffix
        {
            get { return get("cSuffix", true); }
            set { set("cSuffix", value); }
        }

        public int kFirma
        {
            get { return getInt("kFirma"); }
            set { set("kFirma", value); }
        }
    }
}
