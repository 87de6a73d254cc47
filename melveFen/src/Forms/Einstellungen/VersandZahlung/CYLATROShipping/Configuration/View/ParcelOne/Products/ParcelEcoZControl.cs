using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.ParcelOne.Interfaces;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using System.ComponentModel;
using System.Windows.Forms;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.ParcelOne.Products;

/// <summary>
/// Represents the ParcelEcoZControl for setting up product settings like package elimination and small and light.
/// </summary>
public partial class ParcelEcoZControl : ProductBaseControl<IParcelOneEcoZViewModel>
{
    /// <summary>
    /// Initializes a new instance of the ParcelEcoZControl class.
    /// </summary>
    public ParcelEcoZControl()
    {
        this.InitializeComponent();
        // Runs after InitializeComponent so the resource captions replace the German designer
        // texts on the group box and both checkboxes.
        this.InitializeLocalizations();
    }

    /// <inheritdoc />
    public override void InitializeLocalizations()
    {
        this.gbDeliveryOptions.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOne_ParcelEcoZControl_gbDeliveryOptions_Text;

        this.cbxPackageElimination.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOne_ParcelEcoZControl_cbxPackageElimination_Text;
        this.cbSmallAndLight.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOne_ParcelEcoZControl_cbSmallAndLight_Text;
    }

    /// <summary>
    /// Initializes the bindings between the data source and the checkboxes.
    /// </summary>
    private void InitializeBindings()
    {
        // The getter lambdas on both sides let the binder copy values between the view model
        // property and this control's property, with the checkbox as the bound control.
        this._binder
            .Bind(() => this.DataSource.PackageElimination, () => this.PackageElimination, this.cbxPackageElimination);

        this._binder
            .Bind(() => this.DataSource.SmallAndLight, () => this.SmallAndLight, this.cbSmallAndLight);
    }

    /// <summary>
    /// Gets or sets the data source for the ParcelEcoZControl.
    /// </summary>
    public override IParcelOneEcoZViewModel DataSource
    {
        // Reads back whatever the binder holds; null until the first assignment.
        get => this._binder.DataSource;
        set
        {
            this.InitializeBindings();

            // InitializeBindings runs on every assignment, so each new view model registers both
            // bindings again on the same binder; the bindings are registered before the binder
            // receives the new value.
            this._binder.DataSource = value;
        }
    }

    /// <summary>
    /// Gets or sets the package elimination setting as a boolean.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool PackageElimination
    {
        get
        {

            // The checkbox is the only storage for this value; the property holds no separate
            // field.
            return this.cbxPackageElimination.Checked;
        }
        set
        {

            this.cbxPackageElimination.Checked = value;
        }
    }
    /// <summary>
    /// Gets or sets the "Small and Light" setting as a boolean.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool SmallAndLight
    {
        get
        {

            return this.cbSmallAndLight.Checked;
        }
        set
        {

            this.cbSmallAndLight.Checked = value;
        }
    }
}
