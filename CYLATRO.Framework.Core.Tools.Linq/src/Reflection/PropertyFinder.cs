using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYLATRO.Framework.Core.Tools.Attributes;

namespace CYLATRO.Framework.Core.Tools.Reflection
{
    /// <summary>
    /// Finds the properties of a type that a view shows.
    /// </summary>
    public class PropertyFinder
    {
        public static PropertyFinder Instance { get; } = new PropertyFinder();

        private PropertyFinder()
        {
        }

        /// <summary>
        /// The readable public properties of <paramref name="type"/>; one whose <see cref="VisibleAttribute"/> names none of
        /// <paramref name="modes"/> is left out.
        /// </summary>
        public IEnumerable<NamedPropertyInfo> GetProperties(Type type, VisibleAttributeModes modes)
        {
            return type.GetProperties()
                       .Where(property => property.CanRead && property.GetIndexParameters().Length == 0)
                       .Where(property => property.GetCustomAttribute<VisibleAttribute>() is not VisibleAttribute visible || (visible.Modes & modes) != 0)
                       .Select(property => new NamedPropertyInfo(property.Name, property));
        }
    }
}
