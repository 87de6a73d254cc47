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

        /// <summary>
        /// The enum member itself, where the value was read from one.
        /// </summary>
        public object EnumInstance { get; set; }

        public override string ToString()
        {
            return this.DisplayName;
        }
    }
}
