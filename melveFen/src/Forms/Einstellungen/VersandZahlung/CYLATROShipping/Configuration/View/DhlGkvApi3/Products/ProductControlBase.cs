/*
 * Base control for editing a ProductViewModel. It binds its fields through a SimpleViewModelBinder
 * that reports errors via errorProvider1, exposes the view model as DataSource, and provides an
 * empty localization hook that subclasses can override.
 */
using System.ComponentModel;
using melveFen.Forms.Binder;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi3;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;
using CYLATRO.Wawi.Contracts;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlGkvApi3.Products
{
    [ToolboxItem(false)]
    public class ProductControlBase : ValidatableControlBase, ILocalizable
    {
        internal readonly SimpleViewModelBinder<ProductViewModel> _binder;

        public ProductControlBase()
        {
            InitializeBinding();
            if (!DesignMode)
            {
                // The binder is created only after InitializeBinding and only outside design mode;
                // in the designer _binder stays null.
                _binder = new SimpleViewModelBinder<ProductViewModel>(this, errorProvider1);
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual ProductViewModel DataSource { get; set; }

        public virtual void InitializeLocalizations()
        {
        }
    }
}
