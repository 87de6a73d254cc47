/*
 * Holds no data; its only member is an empty parameterless constructor.
 */
namespace melveFen.Forms.Zahlungsabgleich.Modules.PayPal.Client
{
    public class StoreInfo
    {
        public StoreInfo()
        {
        }
    }
}
