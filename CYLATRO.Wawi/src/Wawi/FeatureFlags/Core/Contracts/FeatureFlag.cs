namespace CYLATRO.Wawi.FeatureFlags.Core.Contracts
{
    /// <summary>
    /// Names a feature that is switched on or off as a whole.
    /// </summary>
    public sealed class FeatureFlag
    {
        public FeatureFlag(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}
