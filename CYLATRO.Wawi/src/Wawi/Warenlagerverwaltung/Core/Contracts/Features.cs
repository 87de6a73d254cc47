using CYLATRO.Shared.FeatureFlags;

namespace CYLATRO.Wawi.Warenlagerverwaltung.Core.Contracts
{
    /// <summary>
    /// The features of the warehouse management that are switched on or off as a whole.
    /// </summary>
    public static class Features
    {
        /// <summary>Serial numbers are read and written as entities (the stock articles' 2.0 form) instead of as records.</summary>
        public static readonly FeatureFlag SerialNumbers20 = new FeatureFlag(nameof(SerialNumbers20));
    }
}
