namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus ebay_de_zahlungsmethoden.
    /// </summary>
    public class cylatroEbay_de_zahlungsmethodenList : cylatroObjectList<cylatroEbay_de_zahlungsmethoden>
    {
        /// <summary>Alle Zahlungsmethoden mit Schlüssel und Anzeigetext, nach dem Anzeigetext geordnet.</summary>
        public void fillWithKeysValues()
        {
            fillListFromDB("SELECT PaymentOption, DisplayText FROM ebay_de_zahlungsmethoden ORDER BY DisplayText", true);
        }

        /// <summary>Alle Zahlungsmethoden.</summary>
        public static cylatroEbay_de_zahlungsmethodenList FindAll()
        {
            var lZahlungsmethoden = new cylatroEbay_de_zahlungsmethodenList();
            lZahlungsmethoden.fillListFromDB("SELECT * FROM ebay_de_zahlungsmethoden", true);
            return lZahlungsmethoden;
        }
    }
}
