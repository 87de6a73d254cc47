namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Shop mit seiner Adresse und seinem Zugang, wie ihn der Abgleich mit dem Shop braucht.
    /// </summary>
    public partial class drameTor
    {
        /// <summary>Lädt den Shop mit dem Schlüssel.</summary>
        public drameTor(int kShop)
            : this()
        {
            fillFromDB(kShop);
        }

        /// <summary>Die Adresse des Shops (beim Connector-Shop die Adresse seines Connectors).</summary>
        public string cServerWeb
        {
            get { return get("cServerWeb", true); }
            set { set("cServerWeb", value); }
        }

        /// <summary>Das Passwort zum Shop (beim Connector-Shop das Token seines Connectors).</summary>
        public string cPasswortWeb
        {
            get { return get("cPasswortWeb", true); }
            set { set("cPasswortWeb", value); }
        }

        /// <summary>
        /// Die Art des Shopsystems, wie der Connector des Shops sie nennt; gesetzt, wenn die Verbindung zum Connector
        /// aufgebaut wird (keine Spalte von tShop: keine Datei nennt eine).
        /// </summary>
        public string ConnectorShoptypName { get; set; }

        /// <summary>Die Art des Shops (tShop.nTyp).</summary>
        public CYLATRO.Data.Contracts.TransferObjects.CommonSelectors.ShopTyp ShopTyp
        {
            get { return (CYLATRO.Data.Contracts.TransferObjects.CommonSelectors.ShopTyp)getInt("nTyp"); }
            set { set("nTyp", (int)value); }
        }

        /// <summary>Ein gesperrter Shop (tShop.nGesperrt) wird nicht abgeglichen.</summary>
        public bool IstGesperrt
        {
            get
            {
                string cWert = get("nGesperrt", true);
                return cWert == "1" || string.Equals(cWert, bool.TrueString, System.StringComparison.OrdinalIgnoreCase);
            }
            set { set("nGesperrt", value ? 1 : 0); }
        }

        /// <summary>Die Kategorie, unter der die Kategorien des Shops stehen (0: keine).</summary>
        public int kKategorie
        {
            get { return getInt("kKategorie"); }
            set { set("kKategorie", value); }
        }

        private drameTorkonfigurationList _lKonfiguration;

        /// <summary>Wie die Wawi übernimmt, was der Connector des Shops schickt (tShopKonfiguration), einmal gelesen.</summary>
        public drameTorkonfigurationList Konfiguration
        {
            get { return _lKonfiguration ?? (_lKonfiguration = drameTorkonfigurationList.FindByShop(kShop)); }
        }

        /// <summary>
        /// Was der Connector des Shops kann.
        /// </summary>
        // Stand-in: no file says where a connector names what it can (no call, no column): none is known, so the savers
        // that read it take the defaults (attributes in one language).
        public System.Collections.Generic.List<prireTec.classes.ConnectorClasses.ConnectorFunktion> ConnectorFunktionen { get; } =
            new System.Collections.Generic.List<prireTec.classes.ConnectorClasses.ConnectorFunktion>();
    }
}
