/*
 * Holds one row of eBay settings from ebay_einstellungen: flags kept as 0/1 integers and shown as
 * bools, plus the output path for orders created from eBay purchases. The int constructor loads
 * the row with that key at once, and the partial part caches a single instance of row 1, so a
 * change written to the database is not seen through that cache.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus ebay_einstellungen.
    /// </summary>
    public partial class cylatroEbay_einstellungen : cylatroObject
    {
        /// <summary>
        /// Wohin die aus eBay-Käufen erstellten Aufträge ausgegeben werden.
        /// </summary>
        public enum AuftraegeAusgabewegType
        {
            /// <summary>Der globale Ausgabeweg der Aufträge.</summary>
            Global,

            /// <summary>Der eigene Ausgabeweg für eBay.</summary>
            Ebay
        }

        public cylatroEbay_einstellungen()
            : base("ebay_einstellungen", "kEbayEinstellungen")
        {
        }

        /// <summary>Lädt die Einstellungen mit dem Schlüssel.</summary>
        public cylatroEbay_einstellungen(int kEbayEinstellungen)
            : this()
        {
            // Runs after this() has given the base class the table and key column, so the load
            // knows where to read.
            fillFromDB(kEbayEinstellungen);
        }

        public int kEbayEinstellungen
        {
            get { return getInt("kEbayEinstellungen"); }
            set { set("kEbayEinstellungen", value); }
        }

        /// <summary>
        /// Only a stored 1 reads as true and any other number as false; writing stores 1 or 0, and
        /// the other flags below follow the same rule.
        /// </summary>
        public bool UsePremium
        {
            get { return getInt("UsePremium") == 1; }
            set { set("UsePremium", value ? 1 : 0); }
        }

        public bool UseGalleryPlus
        {
            get { return getInt("UseGalleryPlus") == 1; }
            set { set("UseGalleryPlus", value ? 1 : 0); }
        }

        public bool ArtikelNameNutzen
        {
            get { return getInt("ArtikelNameNutzen") == 1; }
            set { set("ArtikelNameNutzen", value ? 1 : 0); }
        }

        public bool VersandartPraefixVerwenden
        {
            get { return getInt("VersandartPraefixVerwenden") == 1; }
            set { set("VersandartPraefixVerwenden", value ? 1 : 0); }
        }

        public bool NichtLaufendeLoeschen
        {
            get { return getInt("NichtLaufendeLoeschen") == 1; }
            set { set("NichtLaufendeLoeschen", value ? 1 : 0); }
        }

        public AuftraegeAusgabewegType AuftraegeAusgabeweg
        {
            // The cast does not check the stored number: 0 is Global, 1 is Ebay, and any other
            // number yields an enum value with no name.
            get { return (AuftraegeAusgabewegType)getInt("AuftraegeAusgabeweg"); }
            set { set("AuftraegeAusgabeweg", (int)value); }
        }
    }
}
