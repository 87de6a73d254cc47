namespace CYLATRO.Framework.Core.Tools.Serialization.Settings
{
    /// <summary>
    /// How a setting marked with <see cref="IsSettingAttribute"/> is kept; the member the first commit names.
    /// </summary>
    public enum SettingSerializationMode
    {
        /// <summary>The value is stored as a whole (serialized), not member by member.</summary>
        Serializable
    }
}
