/*
 * Holds the main columns of a tWarenLager row: address, contact, dimension settings, fulfillment
 * and storage-location flags. The derived flags IstWMSLager and IstStandardLager are built from
 * nLagerplatzVerwaltung and nFulfillment. Options are read lazily and cached per instance, while
 * WarenlagerPlaetze runs its query again on every read. The static helpers query tWarenLager
 * directly through DB and need no loaded instance.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tWarenLager.
    /// </summary>
    public partial class cylatroWarenlager : cylatroWarenlagerBase
    {
        /// <summary>
        /// The base class receives the table and its key column, kWarenLager.
        /// </summary>
        public cylatroWarenlager()
            : base("tWarenLager", "kWarenLager")
        {
        }

        /// <summary>Lädt das Lager mit dem Schlüssel.</summary>
        public cylatroWarenlager(int kWarenLager)
            : this()
        {
            // The bool result of fillFromDB is not used, so this constructor returns an object
            // whether or not a row with this key was found.
            fillFromDB(kWarenLager);
        }

        /// <summary>Der Schlüssel, unter dem das Lager in Listen geführt wird.</summary>
        public int BrowsePK
        {
            // Only forwards kWarenLager.
            get { return kWarenLager; }
        }

        /// <summary>
        /// Stays null until Optionen is first read; it is separate from oWarenlagerOptionen.
        /// </summary>
        private cylatroWarenlageroptionen oOptionen;

        /// <summary>Die Optionen des Lagers (tWarenLagerOptionen), beim ersten Zugriff gelesen.</summary>
        public cylatroWarenlageroptionen Optionen
        {
            get
            {
                // Loads on the first read only, using the kWarenLager value at that moment; later
                // reads return the same instance, even if the key or the database row has changed
                // since.
                if (oOptionen == null)
                {
                    oOptionen = new cylatroWarenlageroptionen();
                    oOptionen.fillFromDB(kWarenLager);
                }
                return oOptionen;
            }
        }

        public string cDimension1Name
        {
            get { return get("cDimension1Name", true); }
            set { set("cDimension1Name", value); }
        }

        public string cDimension1Trennzeichen
        {
            get { return get("cDimension1Trennzeichen", true); }
            set { set("cDimension1Trennzeichen", value); }
        }

        public string cDimension2Name
        {
            get { return get("cDimension2Name", true); }
            set { set("cDimension2Name", value); }
        }

        public string cDimension2Trennzeichen
        {
            get { return get("cDimension2Trennzeichen", true); }
            set { set("cDimension2Trennzeichen", value); }
        }

        public string cDimension3Name
        {
            get { return get("cDimension3Name", true); }
            set { set("cDimension3Name", value); }
        }

        public string cDimension3Trennzeichen
        {
            get { return get("cDimension3Trennzeichen", true); }
            set { set("cDimension3Trennzeichen", value); }
        }

        public string cDimension4Name
        {
            get { return get("cDimension4Name", true); }
            set { set("cDimension4Name", value); }
        }

        public string cDimension4Trennzeichen
        {
            get { return get("cDimension4Trennzeichen", true); }
            set { set("cDimension4Trennzeichen", value); }
        }

        public string cDimension5Name
        {
            get { return get("cDimension5Name", true); }
            set { set("cDimension5Name", value); }
        }



        /// <summary>
        /// Read and written as an int like the other key columns.
        /// </summary>
        public int kWarenLagerPlatzOhneLagerVerwaltung
        {
            get { return getInt("kWarenLagerPlatzOhneLagerVerwaltung"); }
            set { set("kWarenLagerPlatzOhneLagerVerwaltung", value); }
        }

        /// <summary>
        /// The code in this class compares this column against 0 (FulfillmentTyp.Inaktiv) and 2
        /// (the marketplace case in GetWarenLagerTyp and IstFbaLager); every other nonzero value
        /// counts as a fulfillment warehouse.
        /// </summary>
        public int nFulfillment
        {
            get { return getInt("nFulfillment"); }
            set { set("nFulfillment", value); }
        }

        /// <summary>
        /// Only 1 makes IstWMSLager true and only 0 can make IstStandardLager true, so a value such
        /// as 2 makes both false.
        /// </summary>
        public int nLagerplatzVerwaltung
        {
            get { return getInt("nLagerplatzVerwaltung"); }
            set { set("nLagerplatzVerwaltung", value); }
        }

        public int nPackStationAktiv
        {
            get { return getInt("nPackStationAktiv"); }
            set { set("nPackStationAktiv", value); }
        }

        public int kQuellLager
        {
            get { return getInt("kQuellLager"); }
            set { set("kQuellLager", value); }
        }

        public int kZielLager
        {
            get { return getInt("kZielLager"); }
            set { set("kZielLager", value); }
        }

        /// <summary>Wahr, wenn das Lager aktiv ist (nAktiv = 1).</summary>
        public bool Aktiv
        {
            // Only exactly 1 is true, and the setter writes 1 or 0; nAktiv below exposes the same
            // column as a raw int.
            get { return getInt("nAktiv") == 1; }
            set { set("nAktiv", value ? 1 : 0); }
        }

        /// <summary>Wahr bei einem WMS-Lager (mit Lagerplatzverwaltung).</summary>
        public bool IstWMSLager
        {
            // For nLagerplatzVerwaltung 1 with nFulfillment 2 this is true, and GetWarenLagerTyp
            // returns WMS because it checks this flag first.
            get { return nLagerplatzVerwaltung == 1; }
        }

        /// <summary>Wahr bei einem Standardlager (ohne Lagerplatzverwaltung, kein Fulfillment-Lager).</summary>
        public bool IstStandardLager
        {
            // Both conditions must hold: nLagerplatzVerwaltung 0 with nFulfillment 2 gives false.
            get { return nLagerplatzVerwaltung == 0 && nFulfillment == FulfillmentTyp.Inaktiv; }
        }

        /// <summary>
        /// A cache of its own, separate from oOptionen, so Optionen and WarenlagerOptionen each
        /// load a distinct instance, and a change made through one is not visible through the
        /// other.
        /// </summary>
        private cylatroWarenlageroptionen oWarenlagerOptionen;

        /// <summary>Die Optionen des Lagers (tWarenLagerOptionen), beim ersten Lesen geladen.</summary>
        public cylatroWarenlageroptionen WarenlagerOptionen
        {
            get
            {
                // Same lazy load as Optionen: it runs once, with the key that kWarenLager holds at
                // first access.
                if (oWarenlagerOptionen == null)
                {
                    oWarenlagerOptionen = new cylatroWarenlageroptionen();
                    oWarenlagerOptionen.fillFromDB(kWarenLager);
                }
                return oWarenlagerOptionen;
            }
        }

        /// <summary>Art eines Lagerhilfsmittels im WMS-Lager.</summary>
        public enum WMSLhmTyp
        {
            /// <summary>
            /// The only member, with the explicit value 1, so a default of 0 matches no member.
            /// </summary>
            Einlagerwagen = 1
        }
    

        public string cKuerzel
        {
            get { return get("cKuerzel", true); }
            set { set("cKuerzel", value); }
        }

        public string cBeschreibung
        {
            get { return get("cBeschreibung", true); }
            set { set("cBeschreibung", value); }
        }
    

        public int nAuslieferungsPrio
        {
            get { return getInt("nAuslieferungsPrio"); }
            set { set("nAuslieferungsPrio", value); }
        }

        public string cStrasse
        {
            get { return get("cStrasse", true); }
            set { set("cStrasse", value); }
        }

        public string cPLZ
        {
            get { return get("cPLZ", true); }
            set { set("cPLZ", value); }
        }

        public string cOrt
        {
            get { return get("cOrt", true); }
            set { set("cOrt", value); }
        }

        public string cLand
        {
            get { return get("cLand", true); }
            set { set("cLand", value); }
        }

        public int kFirma
        {
            get { return getInt("kFirma"); }
            set { set("kFirma", value); }
        }
            public string cBundesland
        {
            get { return get("cBundesland", true); }
            set { set("cBundesland", value); }
        }

        public string cAnsprechpartnerAnrede
        {
            get { return get("cAnsprechpartnerAnrede", true); }
            set { set("cAnsprechpartnerAnrede", value); }
        }

        public string cAnsprechpartnerVorname
        {
            get { return get("cAnsprechpartnerVorname", true); }
            set { set("cAnsprechpartnerVorname", value); }
        }

        public string cAnsprechpartnerName
        {
            get { return get("cAnsprechpartnerName", true); }
            set { set("cAnsprechpartnerName", value); }
        }

        public string cAnsprechpartnerTel
        {
            get { return get("cAnsprechpartnerTel", true); }
            set { set("cAnsprechpartnerTel", value); }
        }

        public string cAnsprechpartnerFax
        {
            get { return get("cAnsprechpartnerFax", true); }
            set { set("cAnsprechpartnerFax", value); }
        }

        public string cAnsprechpartnerEMail
        {
            get { return get("cAnsprechpartnerEMail", true); }
            set { set("cAnsprechpartnerEMail", value); }
        }

        public string cAnsprechpartnerAbteilung
        {
            get { return get("cAnsprechpartnerAbteilung", true); }
            set { set("cAnsprechpartnerAbteilung", value); }
        }

        /// <summary>Der Schlüssel des Lagers mit dem Namen; 0, wenn es keins gibt.</summary>
        public int GetWarenLagerByName(string cName)
        {
            int kWarenLager;
            // getScalar returns text that TryParse converts; when there is no row or the text is
            // not a number, TryParse leaves 0, which is the result. With duplicate names the
            // lowest key wins because of the ORDER BY. A null name is sent as an empty string.
            int.TryParse(DB.getScalar("SELECT TOP 1 kWarenLager FROM tWarenLager WHERE cName = @cName ORDER BY kWarenLager", new pelriTix("@cName", cName ?? "")), out kWarenLager);
            return kWarenLager;
        }

        /// <summary>
        /// Writes the same column as Aktiv, but without limiting the value to 0 or 1.
        /// </summary>
        public int nAktiv
        {
            get { return getInt("nAktiv"); }
            set { set("nAktiv", value); }
        }

        /// <summary>Das Streckenlager, über das Ware vom Quell- in das Ziellager umgelagert wird (leer, wenn es keins gibt).</summary>
        public static cylatroWarenlager GetStreckenLager(int kQuellLager, int kZielLager)
        {
            var oStreckenlager = new cylatroWarenlager();
            // The query has no TOP or ORDER BY, and the result of fillFromDB is not used, so the
            // caller gets an instance even when no row matches.
            oStreckenlager.fillFromDB("SELECT * FROM tWarenLager WHERE kQuellLager = @kQuellLager AND kZielLager = @kZielLager",
                new pelriTix("@kQuellLager", kQuellLager), new pelriTix("@kZielLager", kZielLager));
            return oStreckenlager;
        }

        /// <summary>Die Lagerplätze des Lagers.</summary>
        public cylatroWarenlagerplatzList WarenlagerPlaetze
        {
            get
            {
                var lPlaetze = new cylatroWarenlagerplatzList();
                // Runs a new query on every read of the property, sorted by cName; callers that
                // use it more than once should keep the returned list.
                lPlaetze.fillListFromDB("SELECT * FROM tWarenLagerPlatz WHERE kWarenLager = @kWarenLager ORDER BY cName", true, new pelriTix("@kWarenLager", kWarenLager));
                return lPlaetze;
            }
        }

        public string cDimension5Trennzeichen
        {
            get { return get("cDimension5Trennzeichen", true); }
            set { set("cDimension5Trennzeichen", value); }
        }

        /// <summary>
        /// Each of the dimensions 1 to 5 has its own Name, Trennzeichen, Laenge and Typ column,
        /// each mapped one by one.
        /// </summary>
        public int nDimension1Laenge
        {
            get { return getInt("nDimension1Laenge"); }
            set { set("nDimension1Laenge", value); }
        }

        public int nDimension1Typ
        {
            get { return getInt("nDimension1Typ"); }
            set { set("nDimension1Typ", value); }
        }

        public int nDimension2Laenge
        {
            get { return getInt("nDimension2Laenge"); }
            set { set("nDimension2Laenge", value); }
        }

        public int nDimension2Typ
        {
            get { return getInt("nDimension2Typ"); }
            set { set("nDimension2Typ", value); }
        }

        public int nDimension3Laenge
        {
            get { return getInt("nDimension3Laenge"); }
            set { set("nDimension3Laenge", value); }
        }

        public int nDimension3Typ
        {
            get { return getInt("nDimension3Typ"); }
            set { set("nDimension3Typ", value); }
        }

        public int nDimension4Laenge
        {
            get { return getInt("nDimension4Laenge"); }
            set { set("nDimension4Laenge", value); }
        }

        public int nDimension4Typ
        {
            get { return getInt("nDimension4Typ"); }
            set { set("nDimension4Typ", value); }
        }

        public int nDimension5Laenge
        {
            get { return getInt("nDimension5Laenge"); }
            set { set("nDimension5Laenge", value); }
        }

        public int nDimension5Typ
        {
            get { return getInt("nDimension5Typ"); }
            set { set("nDimension5Typ", value); }
        }

        /// <summary>Der Marktplatz-Account (pf_user) eines Fulfillment-Lagers beim Marktplatz (nFulfillment 2).</summary>
        public int kUser
        {
            get { return getInt("kUser"); }
            set { set("kUser", value); }
        }

        /// <summary>Die nächste freie Auslieferungspriorität: ein neues Lager kommt hinter alle anderen.</summary>
        public static int nextAuslieferungsPrio()
        {
            int nPrio;
            // ISNULL makes an empty table give 1; with existing priorities 1, 3 and 7 the result
            // is 8. If the scalar cannot be parsed, TryParse leaves 0.
            int.TryParse(DB.getScalar("SELECT ISNULL(MAX(nAuslieferungsPrio), 0) + 1 FROM tWarenLager"), out nPrio);
            return nPrio;
        }

        /// <summary>Die Artikel auf den Plätzen des Lagers, je mit ihrem Bestand dort.</summary>
        public cylatroWarenlagerplatzartikelList getWarenlagerplatzArtikel()
        {
            var lArtikel = new cylatroWarenlagerplatzartikelList();
            // The list does its own loading through fillByWarenlager, keyed by this warehouse's
            // kWarenLager, and a new list is built on every call.
            lArtikel.fillByWarenlager(kWarenLager);
            return lArtikel;
        }
    }
}
