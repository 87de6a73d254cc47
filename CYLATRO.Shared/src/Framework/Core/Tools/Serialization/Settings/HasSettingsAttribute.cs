using System;

namespace CYLATRO.Framework.Core.Tools.Serialization.Settings
{
    /// <summary>
    /// Marks a class whose <see cref="IsSettingAttribute"/> properties are kept as the user's settings under the name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class HasSettingsAttribute : Attribute
    {
        public HasSettingsAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}
