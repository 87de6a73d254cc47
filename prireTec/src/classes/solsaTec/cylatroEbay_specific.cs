namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus ebay_specific: ein Wert eines Artikelmerkmals (item specific) eines eBay-Angebots. Ein Wert ist
    /// durch Angebot, Name und Wert bestimmt: so löscht ihn EbaySpecificRepository.DeleteSpecific.
    /// </summary>
    public class cylatroEbay_specific : cylatroObject
    {
        public cylatroEbay_specific()
            : base("ebay_specific", "kItem", "cName", "cValue")
        {
        }

        public int kItem
        {
            get { return getInt("kItem"); }
            set { set("kItem", value); }
        }

        public string cName
        {
            get { return get("cName", true); }
            set { set("cName", value); }
        }

        public string cValue
        {
            get { return get("cValue", true); }
            set { set("cValue", value); }
        }
    
        /// <summary>
        /// Ob der Verkäufer das Merkmal selbst angelegt hat (es steht nicht im Katalog der Kategorie). Die Spalte nennt keine
        /// Datei: nIstBenutzerdefiniert ist nach der Eigenschaft gewählt.
        /// </summary>
        public bool IstBenutzerdefiniert
        {
            get { return GetInt32OrDefault("nIstBenutzerdefiniert") == 1; }
            set { set("nIstBenutzerdefiniert", value ? 1 : 0); }
        }
}
}
