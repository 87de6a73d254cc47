namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus ebay_itemcompatibility: eine Zeile für die Fahrzeugverwendungsliste (Kfz-Teile) eines eBay-Angebots. Das Angebotsformular kopiert die Zeilen auf ein neues Angebot
    /// (Tabelle und Schlüssel nennt keine Datei, sie sind gewählt).
    /// </summary>
    public class cylatroEbay_itemcompatibility : cylatroObject
    {
        public cylatroEbay_itemcompatibility()
            : base("ebay_itemcompatibility", "kItemCompatibility")
        {
        }

        public int kItem
        {
            get { return getInt("kItem"); }
            set { set("kItem", value); }
        }
    }
}
