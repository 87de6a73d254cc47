using System;

namespace CYLATRO.Framework.Core.Tools.Serialization.Settings
{
    /// <summary>
    /// Marks a property kept as a setting of the user under the name, within its class's settings.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class IsSettingAttribute : Attribute
    {
        public IsSettingAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}
