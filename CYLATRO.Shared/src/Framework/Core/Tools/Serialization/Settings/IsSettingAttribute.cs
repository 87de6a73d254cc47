using System;

namespace CYLATRO.Framework.Core.Tools.Serialization.Settings
{
    /// <summary>
    /// Marks a property or field kept as a setting of the user under the name, within its class's settings.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class IsSettingAttribute : Attribute
    {
        public IsSettingAttribute(string name)
        {
            Name = name;
        }

        /// <summary>A setting kept in the given form (a value that is stored as a whole, e.g. a period).</summary>
        public IsSettingAttribute(string name, SettingSerializationMode mode)
            : this(name)
        {
            Mode = mode;
        }

        public string Name { get; }

        public SettingSerializationMode? Mode { get; }
    }
}
