/*
 * Holds the columns of a tVersandArt row as typed properties over the base object's store of named
 * columns, keyed by kVersandArt; cylatroVersandart builds on it. Three enums give meaning to
 * integer columns: their properties cast the stored int to the enum on read and back to int on
 * write, so a number the enum does not list still passes through unchanged. Yes/no columns are
 * stored as ints and exposed as bools, where only 1 reads as true and true writes 1. Save writes
 * the row through saveInDB.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Die Spalten eines Datensatzes aus tVersandArt.
    /// </summary>
    public abstract class cylatroVersandartBase : cylatroObject
    {
        /// <summary>
        /// Ob und wie beim Versand eine Tracking-ID eingegeben werden muss (Index der Auswahl); nur bei JaMitFormat
        /// gelten Format und Ausschnitt der Versandart.
        /// </summary>
        public enum TrackingIDEingabePflichtTypes
        {
            /// <summary>
            /// These numbers are what nTrackingIDEingabePflicht stores, so renumbering or
            /// reordering them changes the meaning of rows already saved.
            /// </summary>
            Nein = 0,
            JaMitFormat = 1,
            Ja = 2
        }

        /// <summary>Ob und wie Pakete dieser Versandart verwogen werden müssen (Index der Auswahl).</summary>
        public enum VersandartVerwiegepflichtTypes
        {
            KeineVerwiegung = 0,
            MitBerechnet = 1,
            OhneBerechnet = 2
        }

        /// <summary>Die Schnittstelle, über die Pakete dieser Versandart versendet werden.</summary>
        public enum VersandSchnittstelle
        {
            /// <summary>
            /// Stored as ints in nVersandSchnittstelle; renumbering would reinterpret existing
            /// rows.
            /// </summary>
            KEINE = 0,
            STANDARD = 1,
            VERSANDDATEN_EXPORT = 2,
            JTLSHIPPING = 3,
            CLOUD = 4,
            VERSAND_ONLINE_BY_AMAZON = 5
        }

        /// <summary>
        /// Protected, so only subclasses such as cylatroVersandart are created; it passes the table
        /// and key column to the base.
        /// </summary>
        protected cylatroVersandartBase()
            : base("tVersandArt", "kVersandArt")
        {
        }

        public int kVersandArt
        {
            get { return getInt("kVersandArt"); }
            set { set("kVersandArt", value); }
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        /// <summary>
        /// A text flag; a new method from getVersandart gets "Y".
        /// </summary>
        public string cAktiv
        {
            get { return get("cAktiv", true); }
            set { set("cAktiv", value); }
        }

        /// <summary>
        /// getVersandart fills this from the given cost when it returns a new, unsaved method.
        /// </summary>
        public double fPrice
        {
            get { return getDouble("fPrice"); }
            set { set("fPrice", value); }
        }

        public double fEKPreis
        {
            get { return getDouble("fEKPreis"); }
            set { set("fEKPreis", value); }
        }

        /// <summary>
        /// UpdateGewichtFromStammdaten adds this to each unweighed parcel's share, and a missing
        /// row counts as 0. Example: articles weighing 3.0 on a delivery note with 2 parcels and an
        /// extra weight of 0.5 give each parcel 3.0 / 2 + 0.5 = 2.0.
        /// </summary>
        public double fZusatzGewicht
        {
            get { return getDouble("fZusatzGewicht"); }
            set { set("fZusatzGewicht", value); }
        }

        public double fVKFreiAB
        {
            get { return getDouble("fVKFreiAB"); }
            set { set("fVKFreiAB", value); }
        }

        public string cDruckText
        {
            get { return get("cDruckText", true); }
            set { set("cDruckText", value); }
        }

        public string cAuftragsText
        {
            get { return get("cAuftragsText", true); }
            set { set("cAuftragsText", value); }
        }

        public bool VersandMailSenden
        {
            get { return getInt("nVersandMailSenden") == 1; }
            set { set("nVersandMailSenden", value ? 1 : 0); }
        }

        public int nPrioritaet
        {
            get { return getInt("nPrioritaet"); }
            set { set("nPrioritaet", value); }
        }

        /// <summary>
        /// CheckAndEditTrackingId wraps this pattern as ^(?:...)$, so it must match the whole
        /// trimmed entry; when empty, any entry passes.
        /// </summary>
        public string cTrackingIDRegex
        {
            get { return get("cTrackingIDRegex", true); }
            set { set("cTrackingIDRegex", value); }
        }

        /// <summary>
        /// The first character kept, counted from 1; 0 or less means from the start. Example: entry
        /// "AB12345" with 3 here and 5 in nTrackingIDBis gives "123".
        /// </summary>
        public int nTrackingIDVon
        {
            get { return getInt("nTrackingIDVon"); }
            set { set("nTrackingIDVon", value); }
        }

        /// <summary>
        /// The last character kept, inclusive; 0 or less means to the end. A value past the entry's
        /// length, or one below the start, makes the check fail.
        /// </summary>
        public int nTrackingIDBis
        {
            get { return getInt("nTrackingIDBis"); }
            set { set("nTrackingIDBis", value); }
        }

        public TrackingIDEingabePflichtTypes nTrackingIDEingabePflicht
        {
            get { return (TrackingIDEingabePflichtTypes)getInt("nTrackingIDEingabePflicht"); }
            set { set("nTrackingIDEingabePflicht", (int)value); }
        }

        public VersandartVerwiegepflichtTypes nVerwiegePflicht
        {
            get { return (VersandartVerwiegepflichtTypes)getInt("nVerwiegePflicht"); }
            set { set("nVerwiegePflicht", (int)value); }
        }

        public string cMarktplatzLieferservice
        {
            get { return get("cMarktplatzLieferservice", true); }
            set { set("cMarktplatzLieferservice", value); }
        }

        public int kSteuerklasse
        {
            get { return getInt("kSteuerklasse"); }
            set { set("kSteuerklasse", value); }
        }

        /// <summary>"K" Kreditkarte, "B" Bankdaten, sonst leer.</summary>
        public string cZahlungsInfo
        {
            get { return get("cZahlungsInfo", true); }
            set { set("cZahlungsInfo", value); }
        }

        public bool EtikettenDrucken
        {
            get { return getInt("nEtikettenDrucken") == 1; }
            set { set("nEtikettenDrucken", value ? 1 : 0); }
        }

        public bool EtikettenStartRueckfrage
        {
            get { return getInt("nEtikettenStartRueckfrage") == 1; }
            set { set("nEtikettenStartRueckfrage", value ? 1 : 0); }
        }

        public int kEtikettenFormular
        {
            get { return getInt("kEtikettenFormular"); }
            set { set("kEtikettenFormular", value); }
        }

        public string cAmazonCarrierCode
        {
            get { return get("cAmazonCarrierCode", true); }
            set { set("cAmazonCarrierCode", value); }
        }

        public string cEbayCarrierCode
        {
            get { return get("cEbayCarrierCode", true); }
            set { set("cEbayCarrierCode", value); }
        }

        public int kVersanddatenExportVorlage
        {
            get { return getInt("kVersanddatenExportVorlage"); }
            set { set("kVersanddatenExportVorlage", value); }
        }

        public int kVersanddatenImportVorlage
        {
            get { return getInt("kVersanddatenImportVorlage"); }
            set { set("kVersanddatenImportVorlage", value); }
        }

        /// <summary>
        /// cylatroVersand.VersandSchnittstelle reads this for the label code.
        /// </summary>
        public VersandSchnittstelle nVersandSchnittstelle
        {
            get { return (VersandSchnittstelle)getInt("nVersandSchnittstelle"); }
            set { set("nVersandSchnittstelle", (int)value); }
        }

        public bool AmazonPrime
        {
            get { return getInt("nAmazonPrime") == 1; }
            set { set("nAmazonPrime", value ? 1 : 0); }
        }

        /// <summary>Neu anlegen oder ändern, wie <see cref="cylatroObject.saveInDB"/>.</summary>
        public void Save()
        {
            // A new method from getVersandart stays unsaved until a caller invokes this.
            saveInDB();
        }
    }
}
