using System;

namespace CYLATRO.Framework.Core.Attributes.Helper.Forms
{
    /// <summary>
    /// Settings of a <see cref="ListViewColumnAttribute"/> column that a list row type gives apart from its name:
    /// whether it is shown at first, its place and its width; each set one takes the place of the column's own.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ListViewColumnSettingsAttribute : Attribute
    {
        public ListViewColumnVisibility Visibility { get; set; }

        /// <summary>The position of the column; -1 keeps the column's own.</summary>
        public int DisplayIndex { get; set; } = -1;

        /// <summary>The width in pixels; 0 keeps the column's own.</summary>
        public int Width { get; set; }
    }
}
