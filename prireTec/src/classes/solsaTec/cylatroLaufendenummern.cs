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

        /// <summary>
        /// Die nächste Nummer der laufenden Nummer mit dem Namen, mit Präfix und Suffix (leer, wenn es sie nicht gibt); mit
        /// <paramref name="bVergeben"/> wird sie vergeben (hochgezählt), sonst nur gezeigt.
        /// </summary>
        public static string GetNextLaufendeNummer(string cName, bool bVergeben)
        {
            return DB.getScalar((bVergeben ? "UPDATE tLaufendeNummern SET nNummer = nNummer + 1 OUTPUT ISNULL(INSERTED.cPrefix, '') + CONVERT(NVARCHAR(20), INSERTED.nNummer) + ISNULL(INSERTED.cSuffix, '') "
                : "SELECT ISNULL(cPrefix, '') + CONVERT(NVARCHAR(20), nNummer + 1) + ISNULL(cSuffix, '') FROM tLaufendeNummern ") + "WHERE cName = @cName",
                new pelriTix("@cName", cName ?? ""));
        }

        /// <summary>Wie <see cref="GetNextLaufendeNummer(string, bool)"/>, die laufende Nummer der Firma.</summary>
        public static string GetNextLaufendeNummer(int kFirma, string cName, bool bVergeben)
        {
            return DB.getScalar((bVergeben ? "UPDATE tLaufendeNummern SET nNummer = nNummer + 1 OUTPUT ISNULL(INSERTED.cPrefix, '') + CONVERT(NVARCHAR(20), INSERTED.nNummer) + ISNULL(INSERTED.cSuffix, '') "
                : "SELECT ISNULL(cPrefix, '') + CONVERT(NVARCHAR(20), nNummer + 1) + ISNULL(cSuffix, '') FROM tLaufendeNummern ") + "WHERE cName = @cName AND kFirma = @kFirma",
                new pelriTix("@cName", cName ?? ""), new pelriTix("@kFirma", kFirma));
        }
    }
}
