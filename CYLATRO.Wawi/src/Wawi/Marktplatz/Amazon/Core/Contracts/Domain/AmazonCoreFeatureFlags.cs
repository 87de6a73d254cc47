using CYLATRO.Shared.FeatureFlags;

namespace CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts.Domain
{
    /// <summary>
    /// The features of the Amazon order take-over that are switched on or off as a whole.
    /// </summary>
    public static class AmazonCoreFeatureFlags
    {
        /// <summary>The shipment confirmations report the ship-from address of the warehouse each position left.</summary>
        public static readonly FeatureFlag AmazonVersandMeldenWithLagerFeature = new FeatureFlag(nameof(AmazonVersandMeldenWithLagerFeature));
    }
}
