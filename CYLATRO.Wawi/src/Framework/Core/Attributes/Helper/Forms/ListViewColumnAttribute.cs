using System;
using System.Windows.Forms;

namespace CYLATRO.Framework.Core.Attributes.Helper.Forms
{
    /// <summary>
    /// Shows the property as a column of a list view, under <see cref="DisplayName"/>.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ListViewColumnAttribute : Attribute
    {
        /// <summary>The payment matching's lists name the column's title <paramref name="header"/>.</summary>
        public ListViewColumnAttribute(string displayName = null, string header = null)
        {
            DisplayName = displayName ?? header;
        }

        public string DisplayName { get; }

        /// <summary>
        /// The width of the column in pixels; -1 fits it to its content.
        /// </summary>
        public int Width { get; set; }

        public int MinimumWidth { get; set; }

        public int MaximumWidth { get; set; }

        /// <summary>
        /// The column takes the width that the other columns leave free.
        /// </summary>
        public bool FillsFreeSpace { get; set; }

        public HorizontalAlignment TextAlign { get; set; }

        /// <summary>
        /// The position of the column; columns without one follow in the order of their properties.
        /// </summary>
        public int DisplayIndex { get; set; } = -1;

        public ListViewColumnVisibility Visibility { get; set; }

        public ListViewValueType ValueType { get; set; }

        public bool IsEditable { get; set; }

        public bool Sortable { get; set; }

        public SortOrder SortOrder { get; set; }
    }
}
