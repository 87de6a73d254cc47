namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tbestellpos: eine Position eines Auftrags.
    /// </summary>
    public partial class cylatroBestellpos : cylatroObject
    {
        /// <summary>Die Art einer Position (nType): 1 ein Artikel, wie die Abfragen der WMS sie lesen; 4 ein Gutschein (der Gutscheinauftrag).</summary>
        public enum Positionstypen
        {
            Artikel = 1,
            Gutschein = 4
        }

        public cylatroBestellpos()
            : base("tbestellpos", "kBestellPos")
        {
        }

        /// <summary>Lädt den Datensatz mit dem Schlüssel.</summary>
        public cylatroBestellpos(int kBestellPos)
            : this()
        {
            fillFromDB(kBestellPos);
        }

        /// <summary>Lädt die Position, die aus der Position einer Amazon-Bestellung (kAmazonBestellungPos) entstand; false, wenn es keine gibt.</summary>
        public bool fillByAmazonBestellPos(int kAmazonBestellungPos)
        {
            return fillFromDB("SELECT TOP 1 * FROM tbestellpos WHERE kAmazonBestellungPos = @kAmazonBestellungPos", new pelriTix("@kAmazonBestellungPos", kAmazonBestellungPos));
        }

        /// <summary>Der Artikel der Position (0: keiner).</summary>
        public int tArtikel_kArtikel
        {
            get { return getInt("tArtikel_kArtikel"); }
            set { set("tArtikel_kArtikel", value); }
        }

        /// <summary>Der Auftrag der Position (tBestellung_kBestellung).</summary>
        public cylatroBestellung Bestellung => new cylatroBestellung(getInt("tBestellung_kBestellung"));

        public int kBestellPos
        {
            get { return getInt("kBestellPos"); }
            set { set("kBestellPos", value); }
        }

        public double nAnzahl
        {
            get { return getDouble("nAnzahl"); }
            set { set("nAnzahl", value); }
        }

        /// <summary>Der Verkaufspreis der Position je Stück (netto).</summary>
        public double fVKPreis
        {
            get { return getDouble("fVKPreis"); }
            set { set("fVKPreis", value); }
        }

        /// <summary>Die eBay-Artikelnummer der Position (ein eBay-Auftrag).</summary>
        public string cItemID
        {
            get { return get("cItemID", true); }
            set { set("cItemID", value); }
        }

        /// <summary>Die eBay-Transaktionsnummer der Position.</summary>
        public string cTransactionID
        {
            get { return get("cTransactionID", true); }
            set { set("cTransactionID", value); }
        }

        /// <summary>Die Amazon-Bestellposition (pf_amazon_bestellungpos) der Position; 0: keine.</summary>
        public int kAmazonBestellungPos
        {
            get { return getInt("kAmazonBestellungPos"); }
            set { set("kAmazonBestellungPos", value); }
        }

        /// <summary>Die Amazon-Positionsnummer der Position.</summary>
        public string cOrderItemId
        {
            get { return get("cOrderItemId", true); }
            set { set("cOrderItemId", value); }
        }

        /// <summary>Die Komponenten der Stückliste der Position (tBestellstueckliste.kBestellpos); leer ohne Stückliste.</summary>
        public cylatroBestellstuecklisteList BestellStueckliste
        {
            get
            {
                var lKomponenten = new cylatroBestellstuecklisteList();
                lKomponenten.fillListFromDB("SELECT * FROM tBestellstueckliste WHERE kBestellpos = @kBestellPos", true, new pelriTix("@kBestellPos", kBestellPos));
                return lKomponenten;
            }
        }
    }
}
