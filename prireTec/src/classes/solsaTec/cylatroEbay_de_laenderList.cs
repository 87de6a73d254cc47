namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus ebay_de_laender.
    /// </summary>
    public class cylatroEbay_de_laenderList : cylatroObjectList<cylatroEbay_de_laender>
    {

        public void getAllObjectsSortedByDescription()
        {
            fillListFromDB("SELECT * FROM ebay_de_laender ORDER BY Description", true);
        }
    }
}
