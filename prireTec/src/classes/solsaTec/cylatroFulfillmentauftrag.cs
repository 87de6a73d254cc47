namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tFulfillmentAuftrag: ein Fulfillment-Auftrag zu einem Lieferschein.
    /// </summary>
    public class cylatroFulfillmentauftrag : cylatroObject
    {
        public cylatroFulfillmentauftrag()
            : base("tFulfillmentAuftrag", "kFulfillmentAuftrag")
        {
        }

        public cylatroFulfillmentauftrag(int kFulfillmentAuftrag)
            : this()
        {
            fillFromDB(kFulfillmentAuftrag);
        }

        public string cLieferscheinnummer
        {
            get { return get("cLieferscheinnummer", true); }
            set { set("cLieferscheinnummer", value); }
        }

        public int kSprache
        {
            get { return getInt("kSprache"); }
            set { set("kSprache", value); }
        }

        public int kFirma
        {
            get { return getInt("kFirma"); }
            set { set("kFirma", value); }
        }

        public int kBestellung
        {
            get { return getInt("kBestellung"); }
            set { set("kBestellung", value); }
        }

        public cylatroFirma Firma => new cylatroFirma(kFirma);

        /// <summary>Der Auftrag (tBestellung) des Fulfillment-Auftrags.</summary>
        public cylatroBestellung Bestellung => new cylatroBestellung(kBestellung);

        public cylatroKunde Kunde => new cylatroKunde(kKunde);

        public int kFulfillmentAuftrag
        {
            get { return getInt("kFulfillmentAuftrag"); }
            set { set("kFulfillmentAuftrag", value); }
        }

        public int kKunde
        {
            get { return getInt("kKunde"); }
            set { set("kKunde", value); }
        }

        public int kLieferschein
        {
            get { return getInt("kLieferschein"); }
            set { set("kLieferschein", value); }
        }

        public cylatroLieferschein Lieferschein => new cylatroLieferschein(kLieferschein);

        /// <summary>Der Fulfillment-Dienstleister des Auftrags (tFulfillmentAuftrag.nFulfillmentDienstleister).</summary>
        public int nFulfillmentDienstleister
        {
            get { return getInt("nFulfillmentDienstleister"); }
            set { set("nFulfillmentDienstleister", value); }
        }
    }
}
