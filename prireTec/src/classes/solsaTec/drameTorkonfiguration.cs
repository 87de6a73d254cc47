namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tShopKonfiguration: wie die Wawi übernimmt, was der Connector eines Shops schickt. Keine Datei nennt
    /// die Tabelle: Name und Spalten gewählt (README, prireTec/sql/dbo.tShopKonfiguration.sql); nur die Werte, die die
    /// Speicherer lesen.
    /// </summary>
    public partial class drameTorkonfiguration : cylatroObject
    {
        public drameTorkonfiguration()
            : base("tShopKonfiguration", "kShop")
        {
        }

        public int kShop
        {
            get { return getInt("kShop"); }
            set { set("kShop", value); }
        }

        /// <summary>Ob die Bilder eines Artikels im Shop gelöscht werden, bevor der Abgleich neue Bilder des Artikels speichert.</summary>
        public bool nBilderBeiImportLoeschen
        {
            get { return getInt("nBilderBeiImportLoeschen") != 0; }
            set { set("nBilderBeiImportLoeschen", value ? 1 : 0); }
        }

        /// <summary>Ob ein Artikel, dessen Artikelnummer die Wawi schon hat, mit den Daten des Shops überschrieben wird (sonst nur verknüpft).</summary>
        public bool ArtikelMergen
        {
            get { return getInt("nArtikelMergen") != 0; }
            set { set("nArtikelMergen", value ? 1 : 0); }
        }

        /// <summary>Das Versandland des Shops (ISO), nach dem die Steuerzone der Artikel bestimmt wird.</summary>
        public string cVersandlandISO
        {
            get { return get("cVersandlandISO", true); }
            set { set("cVersandlandISO", value); }
        }

        /// <summary>Die Kategorie, in die der Abgleich Artikel ohne Kategorie legt (0: noch keine).</summary>
        public int kDummyKategorie
        {
            get { return getInt("kDummyKategorie"); }
            set { set("kDummyKategorie", value); }
        }

        /// <summary>Die Kategorie <see cref="kDummyKategorie"/>; ohne eine solche ein leerer Datensatz.</summary>
        [System.ComponentModel.Browsable(false)]
        public cylatroKategorie Dummykategorie
        {
            get
            {
                var oKategorie = new cylatroKategorie();
                if (kDummyKategorie > 0)
                    oKategorie.fillFromDB(kDummyKategorie);
                return oKategorie;
            }
        }
    }
}
