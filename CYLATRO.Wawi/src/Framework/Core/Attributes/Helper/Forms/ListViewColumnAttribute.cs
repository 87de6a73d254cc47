using System;

namespace CYLATRO.Framework.Core.Attributes.Helper.Forms
{
    /// <summary>
    /// Shows the property as a column of a list view, under <see cref="DisplayName"/>.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ListViewColumnAttribute : Attribute
    {
        public ListViewColumnAttribute(string displayName)
        {
            DisplayName = displayName;
        }

        public string DisplayName { get; }

        /// <summary>
        /// The width of the column in pixels; -1 fits it to its content.
        /// </summary>
        public int Width { get; set; }

        public HorizontalAlignment TextAlign { get; set; }
    }
}
