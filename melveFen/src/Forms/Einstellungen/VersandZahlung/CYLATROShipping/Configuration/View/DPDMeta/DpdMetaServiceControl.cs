/*
 * Shows four DPD additional-service checkboxes (Saturday delivery, swap, small parcel and ex
 * works) in a group box and binds them to a DpdMetaServiceViewModel. The constructor builds the
 * layout, creates the binder at run time and loads the localized texts. The first DataSource
 * assignment registers the bindings; every assignment then passes the model to the binder. The
 * binder reaches each checkbox through a private bool property that wraps its Checked state.
 */
namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DPDMeta
{
    using System.ComponentModel;
    using System.Linq.Expressions;
    using System.Windows.Forms;
    using CYLATRO.Wawi.Contracts;
    using Forms.Binder;
    using Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DPDMeta;
    using Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
    using Validation;

    [ToolboxItem(false)]
    public partial class DpdMetaServiceControl : ValidatableControlBase, ILocalizable
    {
        private readonly SimpleViewModelBinder<DpdMetaServiceViewModel> _binder;

        /// <summary>
        /// Set on the first DataSource assignment, so assigning another model later does not
        /// register the same four bindings a second time.
        /// </summary>
        private bool _bindingsInitialized;

        public DpdMetaServiceControl()
        {
            this.InitializeComponent();
            if (!this.DesignMode)
            {
                // Built only at run time; in design mode the field stays null, so DataSource may
                // only be used outside the designer.
                this._binder = new SimpleViewModelBinder<DpdMetaServiceViewModel>(this, this.errorProvider1);
            }

            this.InitializeLocalizations();
        }

        /// <summary>
        /// Each call links one service flag of the view model to its wrapper property and the
        /// checkbox that wrapper reads.
        /// </summary>
        private void InitializeBindings()
        {
            this._binder.Bind(() => this.DataSource.SaturdayService, () => this.SaturdayService, this.cbAdditionalSaturday);   
            this._binder.Bind(() => this.DataSource.SwapService, () => this.SwapService, this.cbAdditionalSwap);
            this._binder.Bind(() => this.DataSource.SmallParcelService, () => this.SmallParcelService, this.cbAdditionalSmallParcel);
            this._binder.Bind(() => this.DataSource.ExWorksService, () => this.ExWorksService, this.cbAdditionalExWorks);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public DpdMetaServiceViewModel DataSource
        {
            get => this._binder.DataSource;
            set
            {
                // Bindings are registered before the view model is handed to the binder, so the
                // checkbox state is loaded from the new model right away. The four bindings are
                // registered only on the first assignment.
                if (!this._bindingsInitialized)
                {
                    this.InitializeBindings();
                    this._bindingsInitialized = true;
                }
                // On later assignments the bindings registered earlier stay in place and only the
                // model object behind them changes.
                this._binder.DataSource = value;
            }
        }

        /// <summary>
        /// These wrappers get and set the checkboxes' Checked state, which the bindings read and
        /// write.
        /// </summary>
        private bool SwapService
        {
            get => this.cbAdditionalSwap.Checked;
            set => this.cbAdditionalSwap.Checked = value;
        }

        private bool SaturdayService
        {
            get => this.cbAdditionalSaturday.Checked;
            set => this.cbAdditionalSaturday.Checked = value;
        }

        private bool SmallParcelService
        {
            get => this.cbAdditionalSmallParcel.Checked;
            set => this.cbAdditionalSmallParcel.Checked = value;
        }

        private bool ExWorksService
        {
            get => this.cbAdditionalExWorks.Checked;
            set => this.cbAdditionalExWorks.Checked = value;
        }

        /// <inheritdoc />
        public void InitializeLocalizations()
        {
            // Replaces the group box title and three checkbox captions set by the designer with
            // texts from the resources.
            this.cbAdditionalService.Text = CYLATROShippingResources.ShippingConfiguration_DpdMeta_AdditionalService_cbAdditionalService_Text;
            this.cbAdditionalExWorks.Text = CYLATROShippingResources.ShippingConfiguration_DpdMeta_AdditionalExWork_cbAdditionalExWorks_Text;
            this.cbAdditionalSaturday.Text = CYLATROShippingResources.ShippingConfiguration_DpdMeta_AdditionalSaturday_cbAdditionalSaturday_Text;
            this.cbAdditionalSwap.Text = CYLATROShippingResources.ShippingConfiguration_DpdMeta_AdditionalSwap_cbAdditionalSwap_Text;
        }
    }
}
