namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Importfiltern des Zahlungsabgleichs (dbo.tZahlungsabgleichFilter).
    /// </summary>
    public class cylatroZahlungsabgleichfilterList : cylatroObjectList<cylatroZahlungsabgleichfilter>
    {
        /// <summary>Alle Importfilter.</summary>
        public static cylatroZahlungsabgleichfilterList FindAll()
        {
            var lListe = new cylatroZahlungsabgleichfilterList();
            lListe.fillListFromDB("SELECT * FROM dbo.tZahlungsabgleichFilter", true);
            return lListe;
        }
    }
}
