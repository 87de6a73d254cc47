/*
 * Loads every provider row, ordered by cName, in one query. FindAll returns the filled list object
 * itself rather than its lObject.
 */
namespace prireTec.classes.solsaTec.Shipping
{
    /// <summary>
    /// Die Versanddienstleister aus Shipping.tShippingServiceProvider.
    /// </summary>
    public class cylatroShippingserviceproviderList : cylatroObjectList<cylatroShippingserviceprovider>
    {
        /// <summary>Alle Versanddienstleister nach ihrem Namen.</summary>
        public static cylatroShippingserviceproviderList FindAll()
        {
            var lVersanddienstleister = new cylatroShippingserviceproviderList();
            lVersanddienstleister.fillListFromDB("SELECT * FROM Shipping.tShippingServiceProvider ORDER BY cName", true);
            return lVersanddienstleister;
        }
    }
}
