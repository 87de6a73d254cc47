using System;
using System.ComponentModel;

namespace CYLATRO.Wawi.ListView.Contracts.Annotations
{
    /// <summary>
    /// The list view sorts by the property's column in this direction at first.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ListViewSortDirectionAttribute : Attribute
    {
        public ListViewSortDirectionAttribute(ListSortDirection direction)
        {
            Direction = direction;
        }

        public ListSortDirection Direction { get; }
    }
}
