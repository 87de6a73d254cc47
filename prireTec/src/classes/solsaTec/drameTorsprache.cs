namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus tShopSprache: eine Sprache des Shops, eine davon seine Standardsprache. Keine Datei nennt die Tabelle:
    /// Name und Spalten gewählt (README, prireTec/sql/dbo.tShopKonfiguration.sql).
    /// </summary>
    public class drameTorsprache : cylatroObject
    {
        public drameTorsprache()
            : base("tShopSprache", "kShop", "kSprache")
        {
        }

        public int kShop
        {
            get { return getInt("kShop"); }
            set { set("kShop", value); }
        }

        public int kSprache
        {
            get { return getInt("kSprache"); }
            set { set("kSprache", value); }
        }

        /// <summary>Die Standardsprache des Shops (nStandard).</summary>
        public bool IstStandard
        {
            get { return getInt("nStandard") != 0; }
            set { set("nStandard", value ? 1 : 0); }
        }

        /// <summary>Die Sprache der Wawi (tSpracheUsed); ohne eine solche eine leere.</summary>
        [System.ComponentModel.Browsable(false)]
        public cylatroSpracheused Sprache
        {
            get
            {
                var oSprache = new cylatroSpracheused();
                if (kSprache > 0)
                    oSprache.fillFromDB("SELECT * FROM dbo.tSpracheUsed WHERE kSprache = @kSprache", new pelriTix("@kSprache", kSprache));
                return oSprache;
            }
        }
    }
}
