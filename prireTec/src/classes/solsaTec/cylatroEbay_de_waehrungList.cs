namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus ebay_de_waehrung.
    /// </summary>
    public class cylatroEbay_de_waehrungList : cylatroObjectList<cylatroEbay_de_waehrung>
    {

        public void getAllObjectsSortedByDescription()
        {
            fillListFromDB("SELECT * FROM ebay_de_waehrung ORDER BY Description", true);
        }
    }
}
