using CYLATRO.Wawi.Abgleich.Ebay.Repository;

namespace CYLATRO.Wawi.Abgleich.Ebay.ApplicationServices
{
    /// <summary>The eBay sync's cleanup of the revise errors that no longer hold (<see cref="EbayItemReviseErrorRepository"/>).</summary>
    public class EbayItemReviseErrorService
    {
        public void RemoveOutdatedErrors()
        {
            using (var connection = prireTec.DB.DatabaseConnection())
            {
                EbayItemReviseErrorRepository.RemoveOutdatedErrors(connection);
            }
        }
    }
}
