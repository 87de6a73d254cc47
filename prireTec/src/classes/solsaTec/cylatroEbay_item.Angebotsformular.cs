/*
 * Extends the ebay_item record with the columns the listing and template form writes, each
 * property handing its column name to the base class's get, getInt, getDouble or set. Most flags
 * stay raw integers, such as nSendVAT, nNurAnGewerbliche and bIstVerkaufsaktion, which callers
 * compare with 1 themselves; only the three Ist properties at the end turn a 0/1 column into a
 * bool. Those three names differ from their columns (IstBestandReserviert uses
 * nBestandReserviert), so SQL must use the column names.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Die Spalten von ebay_item, die das Angebots- und Vorlagenformular (EbayItemForm) schreibt.
    /// </summary>
    public partial class cylatroEbay_item
    {
        /// <summary>Die Vorlage, aus der das Angebot erstellt wurde.</summary>
        public int kTemplate
        {
            get { return getInt("kTemplate"); }
            set { set("kTemplate", value); }
        }

        /// <summary>Die Eigenschaft, nach der die Variationen eines Vaterartikels bei eBay gezeigt werden.</summary>
        public int kEigenschaft
        {
            get { return getInt("kEigenschaft"); }
            set { set("kEigenschaft", value); }
        }

        public double StartPrice
        {
            // Prices are doubles read through getDouble; the currency code is kept separately in
            // Currency, so a price is read together with it.
            get { return getDouble("StartPrice"); }
            set { set("StartPrice", value); }
        }

        public string Currency
        {
            get { return get("Currency", true); }
            set { set("Currency", value); }
        }

        public double VATPercent
        {
            get { return getDouble("VATPercent"); }
            set { set("VATPercent", value); }
        }

        /// <summary>1, wenn die Umsatzsteuer an eBay übermittelt wird.</summary>
        public int nSendVAT
        {
            // An int, not a bool: code that checks it must test for 1, and a value other than 0 or
            // 1 is stored as given.
            get { return getInt("nSendVAT"); }
            set { set("nSendVAT", value); }
        }

        /// <summary>1, wenn nur an gewerbliche Käufer verkauft wird.</summary>
        public int nNurAnGewerbliche
        {
            get { return getInt("nNurAnGewerbliche"); }
            set { set("nNurAnGewerbliche", value); }
        }

        /// <summary>1, wenn das Angebot eine Verkaufsaktion ist.</summary>
        public int bIstVerkaufsaktion
        {
            // Named with a b prefix yet typed int; treat it like the other 0/1 integers and
            // compare with 1.
            get { return getInt("bIstVerkaufsaktion"); }
            set { set("bIstVerkaufsaktion", value); }
        }

        public double fStreichPreis
        {
            // fStreichPreis and cStreichPreisTyp are separate columns; this class neither links
            // nor checks them against each other.
            get { return getDouble("fStreichPreis"); }
            set { set("fStreichPreis", value); }
        }

        public string cStreichPreisTyp
        {
            get { return get("cStreichPreisTyp", true); }
            set { set("cStreichPreisTyp", value); }
        }

        public int MaxQuantity
        {
            get { return getInt("MaxQuantity"); }
            set { set("MaxQuantity", value); }
        }

        public int DispatchTimeMax
        {
            get { return getInt("DispatchTimeMax"); }
            set { set("DispatchTimeMax", value); }
        }

        /// <summary>"Gallery", "Plus" oder "Featured".</summary>
        public string GalleryType
        {
            get { return get("GalleryType", true); }
            set { set("GalleryType", value); }
        }

        /// <summary>"Y", wenn eBay das Angebot zur geplanten Zeit startet.</summary>
        public string ScheduleServerSide
        {
            get { return get("ScheduleServerSide", true); }
            set { set("ScheduleServerSide", value); }
        }

        public string ScheduleDate
        {
            // Date and time are two separate string columns; nothing here parses, joins or checks
            // them.
            get { return get("ScheduleDate", true); }
            set { set("ScheduleDate", value); }
        }

        public string ScheduleTime
        {
            get { return get("ScheduleTime", true); }
            set { set("ScheduleTime", value); }
        }

        public string ShipToLocations
        {
            // One text column; the international shipping option keeps its countries
            // comma-separated under the same column name, and this class does not split the value.
            get { return get("ShipToLocations", true); }
            set { set("ShipToLocations", value); }
        }

        public string DiscountProfileID
        {
            // Both discount profile columns, DiscountProfileIDInt included, are read and written
            // as strings.
            get { return get("DiscountProfileID", true); }
            set { set("DiscountProfileID", value); }
        }

        public string DiscountProfileIDInt
        {
            get { return get("DiscountProfileIDInt", true); }
            set { set("DiscountProfileIDInt", value); }
        }

        public string PaymentMethods
        {
            // PaymentMethods and PaymentInstructions are free strings; nothing here checks them
            // against ebay_de_zahlungsmethoden.
            get { return get("PaymentMethods", true); }
            set { set("PaymentMethods", value); }
        }

        public string PaymentInstructions
        {
            get { return get("PaymentInstructions", true); }
            set { set("PaymentInstructions", value); }
        }

        public int nProduktKennzeichnung
        {
            get { return getInt("nProduktKennzeichnung"); }
            set { set("nProduktKennzeichnung", value); }
        }

        public string cEAN
        {
            get { return get("cEAN", true); }
            set { set("cEAN", value); }
        }

        /// <summary>Das Versandprofil (Rahmenbedingung) des Kontos.</summary>
        public string cEbayUserProfileIdShipping
        {
            // Each of the three profile ids is its own string column, set independently of the
            // others.
            get { return get("cEbayUserProfileIdShipping", true); }
            set { set("cEbayUserProfileIdShipping", value); }
        }

        /// <summary>Das Zahlungsprofil (Rahmenbedingung) des Kontos.</summary>
        public string cEbayUserProfileIdPayment
        {
            get { return get("cEbayUserProfileIdPayment", true); }
            set { set("cEbayUserProfileIdPayment", value); }
        }

        /// <summary>Das Rücknahmeprofil (Rahmenbedingung) des Kontos.</summary>
        public string cEbayUserProfileIdReturn
        {
            get { return get("cEbayUserProfileIdReturn", true); }
            set { set("cEbayUserProfileIdReturn", value); }
        }

        /// <summary>"ReturnsAccepted", wenn Rücknahmen angenommen werden.</summary>
        public string cRueckgabeMoeglich
        {
            get { return get("cRueckgabeMoeglich", true); }
            set { set("cRueckgabeMoeglich", value); }
        }

        public string cRueckgabefrist
        {
            get { return get("cRueckgabefrist", true); }
            set { set("cRueckgabefrist", value); }
        }

        public string cVersandkostenTraeger
        {
            get { return get("cVersandkostenTraeger", true); }
            set { set("cVersandkostenTraeger", value); }
        }

        public string cInternationaleRueckgabeMoeglich
        {
            // The international return columns mirror the three domestic ones above as separate
            // strings, so changing one side leaves the other as it is.
            get { return get("cInternationaleRueckgabeMoeglich", true); }
            set { set("cInternationaleRueckgabeMoeglich", value); }
        }

        public string cInternationaleRueckgabefrist
        {
            get { return get("cInternationaleRueckgabefrist", true); }
            set { set("cInternationaleRueckgabefrist", value); }
        }

        public string cInternationalerVersandkostenTraeger
        {
            get { return get("cInternationalerVersandkostenTraeger", true); }
            set { set("cInternationalerVersandkostenTraeger", value); }
        }

        /// <summary>Die Rücknahmerichtlinie (Produktkonformität) des Angebots.</summary>
        public string cTakeBackId
        {
            get { return get("cTakeBackId", true); }
            set { set("cTakeBackId", value); }
        }

        /// <summary>Wahr, wenn der Bestand für das Angebot reserviert wird (nBestandReserviert = 1).</summary>
        public bool IstBestandReserviert
        {
            // Only a stored 1 reads as true and any other number as false; writing stores 1 or 0
            // into nBestandReserviert.
            get { return getInt("nBestandReserviert") == 1; }
            set { set("nBestandReserviert", value ? 1 : 0); }
        }

        /// <summary>Wahr, wenn die Inlands-Versandkostentabelle benutzt wird (nUseHomeShippingCostTable = 1).</summary>
        public bool IstInlandVersandkostenTabelleBenutzt
        {
            // Same 0/1 mapping on nUseHomeShippingCostTable; the property name differs from the
            // column, so queries must use the column name.
            get { return getInt("nUseHomeShippingCostTable") == 1; }
            set { set("nUseHomeShippingCostTable", value ? 1 : 0); }
        }

        /// <summary>Wahr, wenn die internationale Versandkostentabelle benutzt wird (nUseInternationalShippingCostTable = 1).</summary>
        public bool IstInternationaleVersandkostenTabelleBenutzt
        {
            // Same mapping on nUseInternationalShippingCostTable, independent of the domestic
            // table flag.
            get { return getInt("nUseInternationalShippingCostTable") == 1; }
            set { set("nUseInternationalShippingCostTable", value ? 1 : 0); }
        }
    }
}
