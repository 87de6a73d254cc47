namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Datensatz aus ebay_itemcomp_bike: eine Zeile für die Motorrad-Verwendungsliste eines eBay-Angebots. Das Angebotsformular kopiert die Zeilen auf ein neues Angebot
    /// (Tabelle und Schlüssel nennt keine Datei, sie sind gewählt).
    /// </summary>
    public class cylatroEbay_itemcomp_bike : cylatroObject
    {
        public cylatroEbay_itemcomp_bike()
            : base("ebay_itemcomp_bike", "kItemCompBike")
        {
        }

        public int kItem
        {
            get { return getInt("kItem"); }
            set { set("kItem", value); }
        }
    }
}
