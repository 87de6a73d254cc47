namespace CYLATRO.Wawi.Abgleich.Ebay.Calls
{
    /// <summary>
    /// Where the eBay service's API is reached: its base address, first the setting EazyauctionApiEbayBasepath, later the
    /// server that the sync's answer names.
    /// </summary>
    public class ApiOptions
    {
        public ApiOptions(string basePath)
        {
            BasePath = basePath;
        }

        public string BasePath { get; set; }
    }
}
