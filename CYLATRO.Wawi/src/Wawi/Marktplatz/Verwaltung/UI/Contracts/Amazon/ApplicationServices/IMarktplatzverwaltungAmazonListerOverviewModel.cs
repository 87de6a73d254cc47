using CYLATRO.Wawi.Marktplatz.Verwaltung.UI.Contracts.Amazon.Enums;

namespace CYLATRO.Wawi.Marktplatz.Verwaltung.UI.Contracts.Amazon.ApplicationServices
{
    /// <summary>
    /// The Amazon listings list of the marketplace window; its three nodes set the listings it shows before it reloads.
    /// </summary>
    public interface IMarktplatzverwaltungAmazonListerOverviewModel : IMarktplatzverwaltungOverviewModel
    {
        void SetFilterMode(AmazonListerOverviewFilterMode filterMode);
    }
}
