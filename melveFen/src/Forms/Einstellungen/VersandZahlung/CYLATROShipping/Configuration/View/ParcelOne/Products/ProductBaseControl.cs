/*
 * Generic base for the ParcelOne product settings controls: it creates a view-model binder for
 * type T and exposes the bound view model as DataSource. Derived controls such as
 * ParcelPlusZControl override DataSource so that they register their bindings before the view
 * model reaches the binder.
 */
using System.ComponentModel;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.ParcelOne.Interfaces;
using CYLATRO.Wawi.Contracts;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.ParcelOne.Products
{
    [ToolboxItem(false)]
    public class ProductBaseControl<T> : ValidatableControlBase, ILocalizable where T : class, INotifyPropertyChanged
    {
        /// <summary>
        /// Stays null when the constructor runs in design mode, because the binder is only created
        /// outside it.
        /// </summary>
        internal readonly SimpleViewModelBinder<T> _binder;

        public ProductBaseControl()
        {
            InitializeBinding();
            if (!DesignMode)
            {
                _binder = new SimpleViewModelBinder<T>(this, errorProvider1);
            }
        }

        /// <summary>
        /// Gets or sets the data source.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual T DataSource
        {
            get
            {
                return _binder.DataSource;
            }
            set { _binder.DataSource = value; }
        }

        /// <summary>
        /// Empty by default; derived controls override it to replace their designer texts with
        /// resource strings.
        /// </summary>
        public virtual void InitializeLocalizations()
        {
        }
    }
}
