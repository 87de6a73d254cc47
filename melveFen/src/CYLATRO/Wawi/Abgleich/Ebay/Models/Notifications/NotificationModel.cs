namespace CYLATRO.Wawi.Abgleich.Ebay.Models.Notifications
{
    /// <summary>A message of the eBay service about a call: its code and text.</summary>
    public class NotificationModel
    {
        public string Code { get; set; }

        public string Message { get; set; }
    }
}
