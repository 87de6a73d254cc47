using CYLATRO.Wawi.Abgleich.Ebay.Models.Notifications;

namespace CYLATRO.Wawi.Abgleich.Ebay.Responses
{
    /// <summary>An answer of the eBay service's API; its messages, if it has any.</summary>
    public class EbayResponse
    {
        public NotificationsModel Notifications { get; set; }
    }
}
