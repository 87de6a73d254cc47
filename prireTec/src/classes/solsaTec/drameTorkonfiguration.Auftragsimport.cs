namespace prireTec.classes.solsaTec
{
    public partial class drameTorkonfiguration
    {
        /// <summary>Wahr, wenn ein Auftrag die Daten seines Kunden der Wawi aktualisiert.</summary>
        public bool nKundendatenAktualisieren
        {
            get { return getInt("nKundendatenAktualisieren") != 0; }
            set { set("nKundendatenAktualisieren", value ? 1 : 0); }
        }

        /// <summary>Wahr, wenn die Wawi die Steuer der Artikelpositionen aus dem Artikel ermittelt statt den Satz des Shops zu nehmen.</summary>
        public bool nSteuerDurchWawiBerechnen
        {
            get { return getInt("nSteuerDurchWawiBerechnen") != 0; }
            set { set("nSteuerDurchWawiBerechnen", value ? 1 : 0); }
        }

        /// <summary>Wahr, wenn die Versandposition den höchsten Steuersatz der übrigen Positionen bekommt.</summary>
        public bool nVersandSteuernDurchWawiBerechnen
        {
            get { return getInt("nVersandSteuernDurchWawiBerechnen") != 0; }
            set { set("nVersandSteuernDurchWawiBerechnen", value ? 1 : 0); }
        }
    }
}
