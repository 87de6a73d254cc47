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

        /// <summary>Der Belegdrucker einer Kasse (POS-Shop): auf ihm druckt der POS-Abgleich die Rechnungen ihrer Aufträge.</summary>
        public string cBelegDrucker
        {
            get { return get("cBelegDrucker", true); }
            set { set("cBelegDrucker", value); }
        }

        /// <summary>Der Gutscheindrucker einer Kasse (POS-Shop): auf ihm druckt der POS-Abgleich die Gutscheine ihrer Aufträge.</summary>
        public string cGutscheinDrucker
        {
            get { return get("cGutscheinDrucker", true); }
            set { set("cGutscheinDrucker", value); }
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

        /// <summary>
        /// Wie die Wawi übernimmt, was der Connector des Shops schickt (tShopKonfiguration), einmal gelesen; hat der Shop noch
        /// keine Zeile, eine neue des Shops mit den Standardwerten (die Speicherer speichern sie, wenn sie sie ändern).
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public drameTorkonfigurationList Konfiguration
        {
            get
            {
                if (_lKonfiguration == null)
                {
                    _lKonfiguration = drameTorkonfigurationList.FindByShop(kShop);
                    if (_lKonfiguration.Count == 0)
                        _lKonfiguration.Add(new drameTorkonfiguration { kShop = kShop });
                }
                return _lKonfiguration;
            }
        }

        private System.Collections.Generic.List<drameTorsprache> _lSprachen;

        /// <summary>Die Sprachen des Shops (tShopSprache), einmal gelesen.</summary>
        [System.ComponentModel.Browsable(false)]
        public System.Collections.Generic.List<drameTorsprache> Sprachen
        {
            get
            {
                if (_lSprachen == null)
                {
                    var lListe = new cylatroObjectList<drameTorsprache>();
                    lListe.fillListFromDB("SELECT * FROM dbo.tShopSprache WHERE kShop = @kShop", true, new pelriTix("@kShop", kShop));
                    _lSprachen = lListe.lObject;
                }
                return _lSprachen;
            }
        }

        /// <summary>Die Kundengruppen der Wawi, unter denen der Shop seine abbildet (<see cref="Kundengruppenmapping"/>).</summary>
        [System.ComponentModel.Browsable(false)]
        public cylatroKundengruppeList Kundengruppen => cylatroKundengruppeList.FindAll();

        /// <summary>Welche Kundengruppe des Shops welche der Wawi ist (tShopMappingKundengruppe).</summary>
        [System.ComponentModel.Browsable(false)]
        public System.Collections.Generic.IEnumerable<drameTormappingkundengruppe> Kundengruppenmapping => drameTormappingkundengruppeList.FindByShop(this);

        /// <summary>Die Firma des Shops (tShop.kFirma; die Spalte nennt keine Datei: gewählt).</summary>
        public int kFirma
        {
            get { return getInt("kFirma"); }
            set { set("kFirma", value); }
        }

        /// <summary>Die Firma <see cref="kFirma"/>.</summary>
        [System.ComponentModel.Browsable(false)]
        public cylatroFirma Firma => new cylatroFirma(kFirma);

        /// <summary>
        /// Die Währung, in der der Connector des Shops Preise schickt (tShop.kWaehrung; die Spalte nennt keine Datei: gewählt);
        /// ohne eine solche die Standardwährung der Wawi.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public cylatroWaehrung ConnectorWährung
        {
            get
            {
                int kWaehrung = getInt("kWaehrung");
                if (kWaehrung <= 0)
                    return cylatroWaehrung.getStdWaehrung();
                var oWaehrung = new cylatroWaehrung();
                oWaehrung.fillFromDB(kWaehrung);
                return oWaehrung;
            }
        }

        /// <summary>
        /// Ob der Connector zu einem Kassensystem (Store) gehört: dann bekommen neue Artikel die Sortierung 1000000.
        /// </summary>
        // Stand-in: no file says how a store connector is recognised (no column, no call): none is.
        public bool IsStoreConnector => false;

        /// <summary>
        /// Was der Connector des Shops kann.
        /// </summary>
        // Stand-in: no file says where a connector names what it can (no call, no column): none is known, so the savers
        // that read it take the defaults (attributes in one language).
        public System.Collections.Generic.List<prireTec.classes.ConnectorClasses.ConnectorFunktion> ConnectorFunktionen { get; } =
            new System.Collections.Generic.List<prireTec.classes.ConnectorClasses.ConnectorFunktion>();
    }
}
