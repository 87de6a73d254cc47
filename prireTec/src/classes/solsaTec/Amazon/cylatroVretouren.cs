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
    }
}
