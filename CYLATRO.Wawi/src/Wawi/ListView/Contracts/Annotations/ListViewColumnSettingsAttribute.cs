using System;

namespace CYLATRO.Wawi.ListView.Contracts.Annotations
{
    /// <summary>
    /// How a list view shows the property's column: visible at first, offered in the layout, its place among the
    /// columns and its width (0: the list's own).
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ListViewColumnSettingsAttribute : Attribute
    {
        public ListViewColumnSettingsAttribute(bool isVisible, bool isLayoutVisible, int layoutIndex, double width = 0)
        {
            IsVisible = isVisible;
            IsLayoutVisible = isLayoutVisible;
            LayoutIndex = layoutIndex;
            Width = width;
        }

        public bool IsVisible { get; }

        public bool IsLayoutVisible { get; }

        public int LayoutIndex { get; }

        public double Width { get; }
    }
}
