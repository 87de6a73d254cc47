using System;
using System.Windows.Forms;

namespace CYLATRO.Framework.Core.Attributes.Helper.Forms
{
    /// <summary>
    /// Shows the property as a column of a list view whose values are of type <typeparamref name="T"/>; the column is
    /// named by <see cref="Identifier"/> (the name the list's data source sorts and filters by), its title by the
    /// property's Display attribute.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ListViewColumnAttribute<T> : Attribute
    {
        public ListViewColumnAttribute(string identifier)
        {
            Identifier = identifier;
        }

        public string Identifier { get; }

        /// <summary>
        /// The width of the column in pixels; -1 fits it to its content.
        /// </summary>
        public int Width { get; set; }

        public ListViewColumnVisibility Visibility { get; set; }
    }
}
