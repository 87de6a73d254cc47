using System;
using System.Reflection;

namespace CYLATRO.Framework.Core.Tools.Reflection
{
    /// <summary>
    /// A property under the path a template or view reads it by.
    /// </summary>
    public class NamedPropertyInfo
    {
        public NamedPropertyInfo(string fullName, PropertyInfo propertyInfo)
        {
            FullName = fullName;
            PropertyInfo = propertyInfo;
        }

        /// <summary>The property's path (its name on the type searched).</summary>
        public string FullName { get; }

        public PropertyInfo PropertyInfo { get; }

        /// <summary>The property's type.</summary>
        public Type PropertyType => PropertyInfo.PropertyType;
    }
}
