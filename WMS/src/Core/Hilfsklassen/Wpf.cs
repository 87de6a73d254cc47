using System.ComponentModel;
using System.Windows;

namespace WMS.Core.Hilfsklassen
{
    /// <summary>
    /// Facts about the WPF environment the controls run in.
    /// </summary>
    public static class Wpf
    {
        /// <summary>
        /// True while a designer shows the control; the controls then load no data.
        /// </summary>
        public static bool IsDesignMode => DesignerProperties.GetIsInDesignMode(new DependencyObject());
    }
}
