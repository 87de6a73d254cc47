/*
 * Edits two delivery-option flags of a view model through two checkboxes. The constructor builds
 * the layout and swaps in resource texts; setting DataSource registers the bindings with _binder
 * before handing it the view model, and the two bool properties expose each checkbox's Checked
 * state as the control side of a binding.
 */
using System.ComponentModel;
using System.Windows.Forms;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.ParcelOne.Interfaces;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.ParcelOne.Products;

public partial class ParcelBasicZControl : ProductBaseControl<IParcelOneBasicZViewModel>
{
    #region Constructors

    public ParcelBasicZControl()
    {
        InitializeComponent();
        // Must run after InitializeComponent, because it overwrites the fixed German texts the
        // designer code gives the group box and both checkboxes.
        InitializeLocalizations();
    }
    #endregion

    #region Methods

    public override void InitializeLocalizations()
    {
        gbDeliveryOptions.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOne_ParcelBasicZControl_gbDeliveryOptions_Text;
        cbxPackageElimination.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOne_ParcelBasicZControl_cbxPackageElimination_Text;
        cbxTransportInsurance.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOne_ParcelBasicZControl_cbxTransportInsurance_Text;
    }

    private void InitializeBindings()
    {
        // Each Bind pairs a view-model property with a property of this control and passes the
        // checkbox behind that pair.
        _binder.Bind(() => DataSource.PackageElimination,
                     () => PackageElimination,
                     new Control[] { cbxPackageElimination });
        _binder.Bind(() => DataSource.TransportInsurance,
                     () => TransportInsurance,
                     new Control[] { cbxTransportInsurance });
    }
    #endregion

    #region Properties

    public override IParcelOneBasicZViewModel DataSource
    {
        get => _binder.DataSource;
        set
        {
            // Bindings are registered before the view model reaches _binder, so they already exist
            // when it gets its source; every assignment runs InitializeBindings again.
            InitializeBindings();
            _binder.DataSource = value;
        }
    }

    /// <summary>
    /// Hidden keeps the designer from writing this state into InitializeComponent; the value lives
    /// only in the checkbox, with no backing field.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool TransportInsurance
    {
        get => cbxTransportInsurance.Checked;
        set => cbxTransportInsurance.Checked = value;
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool PackageElimination
    {
        get => cbxPackageElimination.Checked;
        set => cbxPackageElimination.Checked = value;
    }
    #endregion
}
