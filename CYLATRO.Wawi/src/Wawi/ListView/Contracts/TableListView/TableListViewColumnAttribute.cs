using System;

namespace CYLATRO.Wawi.ListView.Contracts.TableListView
{
    /// <summary>
    /// Makes a property a column of a table list, with its default visibility, stickiness, position and width.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class TableListViewColumnAttribute : Attribute
    {
        public TableListViewColumnAttribute(bool visibleByDefault, bool isStickyColumn, int sortIndexDefault, int widthDefault)
        {
            VisibleByDefault = visibleByDefault;
            IsStickyColumn = isStickyColumn;
            SortIndexDefault = sortIndexDefault;
            WidthDefault = widthDefault;
        }

        public bool VisibleByDefault { get; }

        public bool IsStickyColumn { get; }

        public int SortIndexDefault { get; }

        public int WidthDefault { get; }
    }
}
