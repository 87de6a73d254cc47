using CYLATRO.Shared.FeatureFlags;

namespace CYLATRO.Wawi.Blockly.Contracts
{
    /// <summary>
    /// The features of the Blockly editor that are switched on or off as a whole.
    /// </summary>
    public static class Features
    {
        public static readonly FeatureFlag Blockly = new FeatureFlag(nameof(Blockly));
    }
}
