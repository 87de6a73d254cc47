namespace prireTec.classes.Models.Ebay
{
    /// <summary>Eine vom eBay-Designservice heruntergeladene Designvorlage; <see cref="IsDefault"/> bei der Standardvorlage.</summary>
    public interface IDownloadedEbayHtmlTemplate : IEbayHtmlTemplate
    {
        bool IsDefault { get; }
    }
}
