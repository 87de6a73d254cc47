/*
 * Shows two check boxes bound to an IParcelOnePlusLetterViewModel, with a nested
 * ParcelOneCertifiedControl below them. Setting DataSource registers the two bindings and gives
 * the view model to this control's binder. It then passes the same instance on to ctrlCertified,
 * which binds its own fields. HubConfirmation and PackageElimination map straight onto the check
 * boxes and are the view end of the bindings. Resource texts replace the designer texts at the end
 * of the constructor.
 */
namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.ParcelOne
{
    using System.ComponentModel;
    using System.Linq.Expressions;
    using System.Windows.Forms;

    using talteNor.Binding;

    using melveFen.Forms.Binder;
    using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.ParcelOne.Interfaces;
    using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
    using melveFen.Forms.Einstellungen.VersandZahlung.Validation;

    using CYLATRO.Wawi.Contracts;

    public partial class ParcelOnePlusLetterControl : ValidatableControlBase, ILocalizable
    {
        /// <summary>
        /// Aktive Eigenschaftsbindungen zu den Eigenschaften des Views.
        /// </summary>
        private readonly SimpleViewModelBinder<IParcelOnePlusLetterViewModel> _binder;

        public ParcelOnePlusLetterControl()
        {
            this.InitializeComponent();

            // Outside design mode only, so in the designer _binder is null.
            if (!this.DesignMode)
            {
                this._binder = new SimpleViewModelBinder<IParcelOnePlusLetterViewModel>(this, this.errorProvider1);
            }

            this.InitializeLocalizations();
        }

        /// <summary>
        /// These attributes hide DataSource from designer serialization and from the property grid,
        /// so the designer never writes a DataSource assignment into InitializeComponent.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IParcelOnePlusLetterViewModel DataSource
        {
            get => this._binder.DataSource;
            set
            {
                this.InitializeBindings();
                this._binder.DataSource = value;
                // The nested control gets the same view-model object, so both controls edit one
                // instance, and this only compiles because the letter view model fits
                // ctrlCertified's DataSource type.
                this.ctrlCertified.DataSource = value;
            }
        }

        public bool HubConfirmation
        {
            get => this.cbxHubConfirmation.Checked;
            set => this.cbxHubConfirmation.Checked = value;
        }

        /// <summary>
        /// Backed by cbPackageElimination, the check box in the top row of the layout.
        /// </summary>
        public bool PackageElimination
        {
            get => this.cbPackageElimination.Checked;
            set => this.cbPackageElimination.Checked = value;
        }

        public void InitializeLocalizations()
        {
            this.cbxHubConfirmation.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOnePlusLetterControl_cbxHubConfirmation_Text;
            this.cbPackageElimination.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOnePlusLetterControl_cbPackageElimination_Text;
        }

        /// <summary>
        /// Initialisiert alle Bindungen zu den Eigenschaften aus dem ViewModel.
        /// </summary>
        private void InitializeBindings()
        {
            // Diese Eigenschaften aus dem View mit den korrespondierenden Werten des ViewModels verknüpfen.
            // Dadurch werden Eigenschaftsänderungen sowohl im View als auch im ViewModel sofort übertragen und sind immer synchron.
            this._binder.Bind(() => this.DataSource.HubConfirmation, () => this.HubConfirmation, this.cbxHubConfirmation);
            this._binder.Bind(() => this.DataSource.PackageElimination, () => this.PackageElimination, this.cbPackageElimination);
        }
    }
}
