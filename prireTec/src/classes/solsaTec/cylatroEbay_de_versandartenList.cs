/*
 * Fills the list with shipping services from ebay_de_versandarten, either the international or the
 * domestic ones, each sorted by Description.
 */
namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Eine Liste von Datensätzen aus ebay_de_versandarten.
    /// </summary>
    public class cylatroEbay_de_versandartenList : cylatroObjectList<cylatroEbay_de_versandarten>
    {

        /// <summary>
        /// Fills the list in place and returns nothing; InternationalService = 1 selects the
        /// international services.
        /// </summary>
        public void getInternationalDescriptionId()
        {
            fillListFromDB("SELECT * FROM ebay_de_versandarten WHERE InternationalService = 1 ORDER BY Description", true);
        }

        /// <summary>
        /// InternationalService = 0 selects domestic services; a row with any other value or NULL
        /// appears in neither list.
        /// </summary>
        public void getHomeDescriptionId()
        {
            fillListFromDB("SELECT * FROM ebay_de_versandarten WHERE InternationalService = 0 ORDER BY Description", true);
        }
    }
}
