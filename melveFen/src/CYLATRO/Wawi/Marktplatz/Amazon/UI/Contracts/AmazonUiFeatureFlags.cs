using CYLATRO.Shared.FeatureFlags;

namespace CYLATRO.Wawi.Marktplatz.Amazon.UI.Contracts
{
    /// <summary>
    /// The features of the Amazon screens that are switched on or off as a whole.
    /// </summary>
    public static class AmazonUiFeatureFlags
    {
        /// <summary>A stock transfer with an FBA inbound opens in the FBA inbound dialog instead of the transfer editor.</summary>
        public static readonly FeatureFlag AmazonUiFbaUmlagerungen = new FeatureFlag(nameof(AmazonUiFbaUmlagerungen));
    }
}
