/*
 * Marks the views in which a property or field appears; PropertyFinder keeps it only where Modes
 * and the requested modes share a flag.
 */
using System;

namespace CYLATRO.Framework.Core.Tools.Attributes
{
    /// <summary>
    /// Names the views (<see cref="Modes"/>) in which the property appears.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public sealed class VisibleAttribute : Attribute
    {
        /// <summary>
        /// Leaves Modes at its default, so only that default value decides which views show the
        /// property.
        /// </summary>
        public VisibleAttribute()
        {
        }

        public VisibleAttribute(VisibleAttributeModes modes)
        {
            Modes = modes;
        }

        public VisibleAttributeModes Modes { get; }

        public bool BrowseVisible { get; set; }

        public bool DeleteVisible { get; set; }

        public bool InsertVisible { get; set; }
    }
}
