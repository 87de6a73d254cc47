namespace CYLATRO.Wawi.Abgleich.Ebay.Models.Synchronize
{
    /// <summary>
    /// What waits at the eBay service for the account: the newest results of listing uploads (success and error), and whether
    /// the listings eligible for negotiation offers are to be fetched.
    /// </summary>
    public class SynchronizeMessagesModel
    {
        public long LatestAddItemSuccessId { get; set; }

        public long LatestAddItemErrorId { get; set; }

        public bool RequestNegotiationEligibleItems { get; set; }
    }
}
