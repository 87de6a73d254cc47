namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tWaehrung.
    /// </summary>
    public partial class cylatroWaehrung : cylatroObject
    {
        public cylatroWaehrung()
            : base("tWaehrung", "kWaehrung")
        {
        }

        public string cEAMapping
        {
            get { return get("cEAMapping", true); }
            set { set("cEAMapping", value); }
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        /// <summary>Die Standardwährung (nStandard); ohne eine solche ein leerer Datensatz.</summary>
        public static cylatroWaehrung getStdWaehrung()
        {
            var oWaehrung = new cylatroWaehrung();
            oWaehrung.fillFromDB("SELECT TOP 1 * FROM tWaehrung WHERE nStandard = 1 ORDER BY kWaehrung");
            return oWaehrung;
        }

        /// <summary>Der Umrechnungsfaktor zur Standardwährung.</summary>
        public double fFaktor
        {
            get { return getDouble("fFaktor"); }
            set { set("fFaktor", value); }
        }

        /// <summary>Lädt die Währung mit dem ISO-Code (cEAMapping); false, wenn es keine gibt.</summary>
        public bool fillByISO(string cISO)
        {
            return fillFromDB("SELECT TOP 1 * FROM tWaehrung WHERE cEAMapping = @cISO", new pelriTix("@cISO", cISO ?? string.Empty));
        }

        /// <summary>Die Währung mit dem ISO-Code (cEAMapping); gibt es keine, eine Ausnahme.</summary>
        public static cylatroWaehrung GetWaehrungOrThrow(string cISO)
        {
            var oWaehrung = new cylatroWaehrung();
            if (!oWaehrung.fillByISO(cISO))
                throw new System.ArgumentException("Die Währung " + cISO + " gibt es nicht.", nameof(cISO));
            return oWaehrung;
        }
    }
}
