namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tShopKonfiguration: wie die Wawi übernimmt, was der Connector eines Shops schickt. Keine Datei nennt
    /// die Tabelle: Name und Spalten gewählt (README, prireTec/sql/dbo.tShopKonfiguration.sql); nur die Werte, die die
    /// Speicherer lesen.
    /// </summary>
    public class drameTorkonfiguration : cylatroObject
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
    }
}
