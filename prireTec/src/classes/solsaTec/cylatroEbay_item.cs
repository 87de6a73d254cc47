namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus ebay_item.
    /// </summary>
    public partial class cylatroEbay_item : cylatroObject
    {
        public cylatroEbay_item()
            : base("ebay_item", "kItem")
        {
        }

        public int kItem
        {
            get { return getInt("kItem"); }
            set { set("kItem", value); }
        }

        public int kEbayuser
        {
            get { return getInt("kEbayuser"); }
            set { set("kEbayuser", value); }
        }

        /// <summary>Die Version der Wawi, mit der das Angebot zum eBay-Dienst geht (nur im hochgeladenen JSON).</summary>
        public string WawiVersion
        {
            get { return get("WawiVersion", true); }
            set { set("WawiVersion", value); }
        }

        public string ItemID
        {
            get { return get("ItemID", true); }
            set { set("ItemID", value); }
        }

        public string Title
        {
            get { return get("Title", true); }
            set { set("Title", value); }
        }

        public int Status
        {
            get { return getInt("Status"); }
            set { set("Status", value); }
        }

        /// <summary>Die Gebühren des Angebots (ebay_item.TotalFees).</summary>
        public double Totalfees
        {
            get { return getDouble("TotalFees"); }
            set { set("TotalFees", value); }
        }

        public int Quantity
        {
            get { return getInt("Quantity"); }
            set { set("Quantity", value); }
        }

        /// <summary>GTC für ein Angebot ohne Ende, sonst die Laufzeit.</summary>
        public string ListingDuration
        {
            get { return get("ListingDuration", true); }
            set { set("ListingDuration", value); }
        }

        /// <summary>Die Angebotsart bei eBay ("Chinese": Auktion, sonst Festpreis).</summary>
        public string ListingType
        {
            get { return get("ListingType", true); }
            set { set("ListingType", value); }
        }

        public System.DateTime EndTime
        {
            get { return getDate("EndTime"); }
            set { set("EndTime", value); }
        }

        /// <summary>'Y', wenn das Angebot bei eBay eingestellt ist.</summary>
        public string Sent
        {
            get { return get("Sent", true); }
            set { set("Sent", value); }
        }

        public int nVariationenAktiv
        {
            get { return getInt("nVariationenAktiv"); }
            set { set("nVariationenAktiv", value); }
        }

        /// <summary>Wahr, wenn das Angebot Variationen hat (ihre Mengen stehen in ebay_item2kombi).</summary>
        public bool VariationenAktiv
        {
            get { return nVariationenAktiv > 0; }
            set { nVariationenAktiv = value ? 1 : 0; }
        }

        public int SS_BidCount
        {
            get { return getInt("SS_BidCount"); }
            set { set("SS_BidCount", value); }
        }

        public int SS_BidderCount
        {
            get { return getInt("SS_BidderCount"); }
            set { set("SS_BidderCount", value); }
        }

        public double SS_CurrentPrice
        {
            get { return getDouble("SS_CurrentPrice"); }
            set { set("SS_CurrentPrice", value); }
        }

        public string SS_HighBidderUserId
        {
            get { return get("SS_HighBidderUserId", true); }
            set { set("SS_HighBidderUserId", value); }
        }

        /// <summary>Die Zahl der Fragen von Käufern zu dem Angebot.</summary>
        public int QuestionCount
        {
            get { return getInt("QuestionCount"); }
            set { set("QuestionCount", value); }
        }

        /// <summary>Lädt das Angebot mit der eBay-Angebotsnummer.</summary>
        public bool fillByItemID(string cItemID)
        {
            return fillFromDB("SELECT * FROM dbo.ebay_item WHERE ebay_item.ItemID = @ItemID", new pelriTix("@ItemID", cItemID));
        }

        /// <summary>
        /// Lädt das Angebot mit der eBay-Angebotsnummer oder, wenn es keins gibt, das Angebot, das unter ihr zuletzt
        /// wieder eingestellt wurde (cRelistedItemID).
        /// </summary>
        public bool fillByItemIDOrRelistedID(string cItemID)
        {
            return fillFromDB("SELECT TOP 1 * FROM dbo.ebay_item WHERE ebay_item.ItemID = @ItemID OR ebay_item.cRelistedItemID = @ItemID"
                + " ORDER BY CASE WHEN ebay_item.ItemID = @ItemID THEN 0 ELSE 1 END", new pelriTix("@ItemID", cItemID));
        }

        /// <summary>Wahr, wenn es eine Vorlage der Art <paramref name="cType"/> ("V" Standard, "G" global) mit dem Namen gibt.</summary>
        public static bool existsTemplateNameInDb(string cTemplateName, string cType)
        {
            return DB.getScalar("SELECT COUNT(*) FROM dbo.ebay_item WHERE TemplateName = @TemplateName AND Type = @Type",
                new pelriTix("@TemplateName", cTemplateName ?? ""), new pelriTix("@Type", cType)) != "0";
        }

        /// <summary>Löscht das Angebot mit dem Schlüssel; die Zahl der gelöschten Zeilen.</summary>
        public static int deleteByKey(int kItem)
        {
            return DB.executeCommandSQL("DELETE FROM dbo.ebay_item WHERE kItem = @kItem", new pelriTix("@kItem", kItem));
        }

        /// <summary>Schreibt das Angebot mit seinem Status ins eBay-Protokoll.</summary>
        public void logInsertInDb()
        {
            cylatroEbay_log.Log(string.Format("Angebot {0} ({1}): Status {2}", ItemID, Title, Status));
        }
    }
}
