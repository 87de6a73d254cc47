using prireTec.classes.solsaTec;

namespace CYLATRO.Wawi.Amazon.Abgleich.Contracts.ApplicationServices
{
    /// <summary>
    /// Fetches the archive of a customised Amazon order position (the buyer's customisation files) from Amazon and keeps it.
    /// </summary>
    public interface IAmazonCustomDataArchiveService
    {
        void GetAmazonCustomDataArchive(miroDex amazonKonto, string archiveUrl, string orderId, string orderItemId);
    }
}
