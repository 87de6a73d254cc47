using System;

namespace CYLATRO.Wawi.ListView.Contracts.Annotations
{
    /// <summary>
    /// How a list view of the newer WPF modules shows the property's column: visible at first, always visible, its
    /// place and its width (NaN: as wide as its content).
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ListViewColumnSettingsAttribute : Attribute
    {
        public ListViewColumnSettingsAttribute(bool isVisible, bool isAlwaysVisible, int layoutIndex, double width)
        {
            IsVisible = isVisible;
            IsAlwaysVisible = isAlwaysVisible;
            LayoutIndex = layoutIndex;
            Width = width;
        }

        public bool IsVisible { get; }

        public bool IsAlwaysVisible { get; }

        public int LayoutIndex { get; }

        public double Width { get; }
    }
}
