using System;

namespace CYLATRO.Data.Contracts.Annotations
{
    /// <summary>
    /// How a list view shows the property's column: visible at first, always visible (not to be hidden by the user),
    /// its place among the columns and its width.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ListViewColumnSettingsAttribute : Attribute
    {
        public ListViewColumnSettingsAttribute(bool isVisible, bool isAlwaysVisible, int layoutIndex)
        {
            IsVisible = isVisible;
            IsAlwaysVisible = isAlwaysVisible;
            LayoutIndex = layoutIndex;
        }

        public bool IsVisible { get; }

        public bool IsAlwaysVisible { get; }

        public int LayoutIndex { get; }

        public int ColumnWidth { get; set; }
    }
}
