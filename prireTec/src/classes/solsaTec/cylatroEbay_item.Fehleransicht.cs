namespace prireTec.classes.solsaTec
{
    public partial class cylatroEbay_item
    {
        public int kArtikel
        {
            get { return getInt("kArtikel"); }
            set { set("kArtikel", value); }
        }

        public int SiteID
        {
            get { return getInt("SiteID"); }
            set { set("SiteID", value); }
        }

        public int PrimaryCategoryId
        {
            get { return getInt("PrimaryCategoryId"); }
            set { set("PrimaryCategoryId", value); }
        }

        /// <summary>Die zweite Kategorie des Angebots (ebay_item.SecondaryCategoryId; 0: keine).</summary>
        public int SecondaryCategoryId
        {
            get { return getInt("SecondaryCategoryId"); }
            set { set("SecondaryCategoryId", value); }
        }

        /// <summary>
        /// Ob eBay das Angebot mit den Produktdaten seines Katalogs vorbefüllt (IncludeeBayProductDetails); die Spalte
        /// nAngebotVorbefuellen (0/1) nennt keine Datei, sie ist gewählt.
        /// </summary>
        public bool AngebotVorbefuellen
        {
            get { return getInt("nAngebotVorbefuellen") == 1; }
            set { set("nAngebotVorbefuellen", value ? 1 : 0); }
        }
    }
}
