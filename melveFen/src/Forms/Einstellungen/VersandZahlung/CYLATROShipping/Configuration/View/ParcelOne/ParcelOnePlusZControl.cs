/*
 * Binds three check boxes to an IParcelOnePlusZViewModel through a SimpleViewModelBinder. The
 * constructor only builds the layout and, at run time, the binder. Assigning DataSource registers
 * the three bindings and then passes the view model to the binder. BulkyGoods, TransportInsurance
 * and PackageElimination read and write the check boxes' Checked state and are the view side of
 * those bindings.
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

    public partial class ParcelOnePlusZControl : ValidatableControlBase, ILocalizable
    {
        /// <summary>
        /// Aktive Eigenschaftsbindungen zu den Eigenschaften des Views.
        /// </summary>
        private readonly SimpleViewModelBinder<IParcelOnePlusZViewModel> _binder;

        public ParcelOnePlusZControl()
        {
            // InitializeComponent sets the German designer texts, and this constructor does not
            // call InitializeLocalizations, so those texts stay until a caller invokes it.
            this.InitializeComponent();

            // The binder exists only at run time, so in the designer _binder is null.
            if (!this.DesignMode)
            {
                this._binder = new SimpleViewModelBinder<IParcelOnePlusZViewModel>(this, this.errorProvider1);
            }
        }

        public IParcelOnePlusZViewModel DataSource
        {
            get => this._binder.DataSource;
            set
            {
                // Bindings are registered before the view model is assigned, and each assignment
                // registers them again.
                this.InitializeBindings();
                this._binder.DataSource = value;
            }
        }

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

        /// <summary>
        /// Replaces the three designer texts with resource strings, and only a caller outside this
        /// class runs it.
        /// </summary>
        public void InitializeLocalizations()
        {
            this.cbxPackageElimination.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOnePlusZControl_cbxPackageElimination_Text;
            this.cbxBulkyGoods.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOnePlusZControl_cbxBulkyGoods_Text;
            this.cbxTransportInsurance.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOnePlusZControl_cbxTransportInsurance_Text;
        }

        /// <summary>
        /// Initialisiert alle Bindungen zu den Eigenschaften aus dem ViewModel.
        /// </summary>
        private void InitializeBindings()
        {
            // Diese Eigenschaften aus dem View mit den korrespondierenden Werten des ViewModels verknüpfen.
            // Dadurch werden Eigenschaftsänderungen sowohl im View als auch im ViewModel sofort übertragen und sind immer synchron.
            this._binder.Bind(() => this.DataSource.PackageElimination, () => this.PackageElimination, this.cbxPackageElimination);
            // Each Bind call pairs a view-model property with the matching control property and
            // the check box whose Checked state backs it.
            this._binder.Bind(() => this.DataSource.TransportInsurance, () => this.TransportInsurance, this.cbxTransportInsurance);
            this._binder.Bind(() => this.DataSource.BulkyGoods, () => this.BulkyGoods, this.cbxBulkyGoods);
        }
    }
}
