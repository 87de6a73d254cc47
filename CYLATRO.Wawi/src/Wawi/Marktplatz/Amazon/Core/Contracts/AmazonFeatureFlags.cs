using CYLATRO.Shared.FeatureFlags;

namespace CYLATRO.Wawi.Marktplatz.Amazon.Core.Contracts
{
    /// <summary>
    /// The features of the Amazon marketplace that are switched on or off as a whole.
    /// </summary>
    public static class AmazonFeatureFlags
    {
        /// <summary>The newer handling of Amazon's returns, which leaves their credit notes and cancellations to itself.</summary>
        public static readonly FeatureFlag AmazonReturn = new FeatureFlag(nameof(AmazonReturn));
    }
}
