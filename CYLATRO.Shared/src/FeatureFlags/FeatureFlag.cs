namespace CYLATRO.Shared.FeatureFlags
{
    /// <summary>
    /// A feature that can be switched on or off, known by its name.
    /// </summary>
    public sealed class FeatureFlag
    {
        public FeatureFlag(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public override string ToString()
        {
            return Name;
        }
    }
}
