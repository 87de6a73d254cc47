namespace CYLATRO.Wawi.Abgleich.Ebay.Models.Synchronize
{
    /// <summary>The settings that the eBay service gives the sync: the server that takes the account's later calls.</summary>
    public class SynchronizeSettingsModel
    {
        public string EAServer { get; set; }
    }
}
