using System;
using System.Windows;
using System.Windows.Forms;
using prireTec.classes;
using static prireTec.classes.solsaTec.jallaZa;
using WMS.Controls;
using static System.String;

namespace WMS.Views.WA
{
    /// <summary>
    /// BindingProxy, der es erlaubt den DataContext in die BindingsProperty DataContext zu kopieren
    /// </summary>
    public class BindingProxyPickliste : Freezable
    {
        /// <summary>
        /// Freezable requires this factory so WPF can clone the proxy; returning the derived type
        /// keeps the Data property on clones.
        /// </summary>
        protected override Freezable CreateInstanceCore()
        {
            return new BindingProxyPickliste();
        }

        #region Data Dependency Property
        /// <summary>
        /// Because a Freezable inherits the DataContext even where it is not in the visual tree,
        /// binding Data here lets elements outside the tree, such as grid columns, reach that
        /// context through this resource.
        /// </summary>
        public object Data
        {
            get { return (object)this.GetValue(DataProperty); }
            set { this.SetValue(DataProperty, value); }
        }

        // Using a DependencyProperty as the backing store for Data.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty DataProperty =
            DependencyProperty.Register("Data", typeof(object), typeof(BindingProxyPickliste), new UIPropertyMetadata(null));
        #endregion
    }
}
