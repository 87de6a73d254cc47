using System.ComponentModel;
using CYLATRO.Wawi.Contracts;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi4;
using melveFen.Forms.Einstellungen.VersandZahlung.Validation;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlGkvApi4.Products
{
    [ToolboxItem(false)]
    public class ProductControlBase : ValidatableControlBase, ILocalizable
    {
        #region constructors

        public ProductControlBase()
        {
            this.InitializeBinding();

            if (!this.DesignMode)
            {
                this._binder = new Binder.SimpleViewModelBinder<ProductViewModel>(this, this.errorProvider1);
            }
        }

        #endregion
        #region properties

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual ProductViewModel DataSource
        {
            get;
            set;
        }

        #endregion
        #region field properties

		internal readonly Binder.SimpleViewModelBinder<ProductViewModel> _binder;

        #endregion
		#region method

		public virtual void InitializeLocalizations()
		{
		}

		#endregion
	}
}
