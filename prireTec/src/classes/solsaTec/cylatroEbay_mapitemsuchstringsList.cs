namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus ebay_mapitemsuchstrings.
    /// </summary>
    public class cylatroEbay_mapitemsuchstringsList : cylatroObjectList<cylatroEbay_mapitemsuchstrings>
    {
        /// <summary>Alle Suchtexte in der Reihenfolge, in der sie gespeichert wurden (so probiert sie der Angebotsimport).</summary>
        public static cylatroEbay_mapitemsuchstringsList FindAll()
        {
            var lSuchStrings = new cylatroEbay_mapitemsuchstringsList();
            lSuchStrings.fillListFromDB("SELECT * FROM ebay_mapitemsuchstrings ORDER BY kEbay_mapitemSuchString", true);
            return lSuchStrings;
        }
    }
}
