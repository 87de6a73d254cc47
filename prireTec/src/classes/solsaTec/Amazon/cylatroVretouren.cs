namespace prireTec.classes.solsaTec.Amazon
{
    /// <summary>
    /// Eine Zeile aus Amazon.vRetouren: eine Amazon-Retourenposition mit dem Auftrag, zu dem sie gehört.
    /// </summary>
    public partial class cylatroVretouren : cylatroObject
    {
        public cylatroVretouren()
            : base("Amazon.vRetouren", "kAmazonRetourPos")
        {
        }

        public int kAmazonRetourPos
        {
            get { return getInt("kAmazonRetourPos"); }
            set { set("kAmazonRetourPos", value); }
        }

        public int kBestellung
        {
            get { return getInt("kBestellung"); }
            set { set("kBestellung", value); }
        }

        /// <summary>Die Zahlungsart, die der Benutzer für die Gutschriften der Retoure gewählt hat.</summary>
        public int kZahlungsart
        {
            get { return getInt("kZahlungsart"); }
            set { set("kZahlungsart", value); }
        }

        /// <summary>Der Fulfillment-Status der Retoure (als Zahl).</summary>
        public int nFulfillmentStatus
        {
            get { return getInt("nFulfillmentStatus"); }
            set { set("nFulfillmentStatus", value); }
        }

        public int kBenutzer
        {
            get { return getInt("kBenutzer"); }
            set { set("kBenutzer", value); }
        }

        /// <summary>Die Amazon-Bestellnummer der Retoure.</summary>
        public string cOrderId
        {
            get { return get("cOrderId", true); }
            set { set("cOrderId", value); }
        }

        /// <summary>Die SKU des zurückgegebenen Artikels bei Amazon.</summary>
        public string cSellerSKU
        {
            get { return get("cSellerSKU", true); }
            set { set("cSellerSKU", value); }
        }

        public int nMenge
        {
            get { return getInt("nMenge"); }
            set { set("nMenge", value); }
        }

        /// <summary>0, solange die Retoure keine Gutschrift hat; 1, wenn sie erstellt ist (wie die FBA-Rechnungskorrektur sie setzt).</summary>
        public int nGutschriftStatus
        {
            get { return getInt("nGutschriftStatus"); }
            set { set("nGutschriftStatus", value); }
        }
    }
}
