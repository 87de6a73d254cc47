/*
 * Shows three option check boxes and keeps them in step with an IParcelOnePlusViewModel through a
 * SimpleViewModelBinder. The constructor builds the layout, creates the binder at run time and
 * replaces the designer texts with resource strings. Assigning DataSource first registers the
 * three bindings and then hands the view model to the binder. The binder pairs each view-model
 * flag with the control's bool property of the same name. Those properties read and write the
 * check boxes' Checked state directly, so they are the view end of each binding.
 */
namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.ParcelOne
{
    using System.Linq.Expressions;
    using System.Windows.Forms;

    using talteNor.Binding;

    using melveFen.Forms.Binder;
    using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.ParcelOne.Interfaces;
    using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
    using melveFen.Forms.Einstellungen.VersandZahlung.Validation;

    using CYLATRO.Wawi.Contracts;

    public partial class ParcelOnePlusControl : ValidatableControlBase, ILocalizable
    {
        /// <summary>
        /// Aktive Eigenschaftsbindungen zu den Eigenschaften des Views.
        /// </summary>
        private readonly SimpleViewModelBinder<IParcelOnePlusViewModel> _binder;

        public ParcelOnePlusControl()
        {
            this.InitializeComponent();

            // The binder is created only outside design mode, so in the designer _binder stays
            // null.
            if (!this.DesignMode)
            {
                this._binder = new SimpleViewModelBinder<IParcelOnePlusViewModel>(this, this.errorProvider1);
            }

            // This runs after InitializeComponent so that the resource texts overwrite the German
            // texts the designer sets.
            this.InitializeLocalizations();
        }

        public IParcelOnePlusViewModel DataSource
        {
            get => this._binder.DataSource;
            set
            {
                // Bindings are registered before the view model is assigned, and every assignment
                // calls InitializeBindings again.
                this.InitializeBindings();
                this._binder.DataSource = value;
            }
        }

        /// <summary>
        /// Wraps cbxBulkyGoods.Checked with no storage of its own, and the binder uses it as the
        /// view end of the BulkyGoods binding.
        /// </summary>
        public bool BulkyGoods
        {
            get => this.cbxBulkyGoods.Checked;
            set => this.cbxBulkyGoods.Checked = value;
        }

        public bool TransportInsurance
        {
            get => this.cbxTransportInsurance.Checked;
            set => this.cbxTransportInsurance.Checked = value;
        }

        public bool PackageElimination
        {
            get => this.cbxPackageElimination.Checked;
            set => this.cbxPackageElimination.Checked = value;
        }

        public void InitializeLocalizations()
        {
            this.cbxPackageElimination.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOnePlusControl_cbxPackageElimination_Text;
            this.cbxBulkyGoods.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOnePlusControl_cbxBulkyGoods_Text;
            this.cbxTransportInsurance.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOnePlusControl_cbxTransportInsurance_Text;
        }

        /// <summary>
        /// Initialisiert alle Bindungen zu den Eigenschaften aus dem ViewModel.
        /// </summary>
        private void InitializeBindings()
        {
            // Diese Eigenschaften aus dem View mit den korrespondierenden Werten des ViewModels verknüpfen.
            // Dadurch werden Eigenschaftsänderungen sowohl im View als auch im ViewModel sofort übertragen und sind immer synchron.
            this._binder.Bind(() => this.DataSource.PackageElimination, () => this.PackageElimination, this.cbxPackageElimination);
            this._binder.Bind(() => this.DataSource.TransportInsurance, () => this.TransportInsurance, this.cbxTransportInsurance);
            this._binder.Bind(() => this.DataSource.BulkyGoods, () => this.BulkyGoods, this.cbxBulkyGoods);
        }
    }
}
