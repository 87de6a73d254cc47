namespace CYLATRO.Framework.Core.Tools.Reflection
{
    /// <summary>
    /// One member of an enum as a list shows it: its number and its display name.
    /// </summary>
    public class EnumValue
    {
        public EnumValue(int value, string displayName)
        {
            this.Value = value;
            this.DisplayName = displayName;
        }

        public int Value { get; }

        public string DisplayName { get; }

        public override string ToString()
        {
            return this.DisplayName;
        }
    }
}
