/*
 * Edits four delivery-option flags of a view model through checkboxes in a single row. The
 * constructor builds the layout and swaps in resource texts; setting DataSource registers four
 * bindings with _binder before passing it the view model, and each bool property reads or writes
 * one checkbox's Checked state as the control side of its binding.
 */
using System.ComponentModel;
using System.Windows.Forms;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.ParcelOne.Interfaces;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.ParcelOne.Products;

public partial class ParcelEcoControl : ProductBaseControl<IParcelOneEcoViewModel>
{
    #region Constructors

    public ParcelEcoControl()
    {
        InitializeComponent();
        // Must follow InitializeComponent, since it replaces the designer-assigned texts of the
        // group box and all four checkboxes.
        InitializeLocalizations();
    }
    #endregion

    #region Methods

    public override void InitializeLocalizations()
    {
        gbDeliveryOptions.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOne_ParcelEcoControl_gbDeliveryOptions_Text;
        cbxPackageElimination.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOne_ParcelEcoControl_cbxPackageElimination_Text;
        cbSmallAndLight.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOne_ParcelEcoControl_cbSmallAndLight_Text;
        cbEnclosedReturn.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOne_ParcelEcoControl_cbEnclosedReturn_Text;
        cbExpress.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOne_ParcelEcoControl_cbExpress_Text;
    }

    private void InitializeBindings()
    {
        _binder.Bind(() => DataSource.PackageElimination,
                     () => PackageElimination,
                     new Control[] { cbxPackageElimination });
        _binder.Bind(() => DataSource.SmallAndLight,
                     () => SmallAndLight,
                     new Control[] { cbSmallAndLight });
        // The view model's ReturnLabelEnabled flag is shown by cbEnclosedReturn, so the names on
        // the two sides of this binding differ.
        _binder.Bind(() => DataSource.ReturnLabelEnabled,
                     () => ReturnLabelEnabled,
                     new Control[] { cbEnclosedReturn });
        _binder.Bind(() => DataSource.Express,
                     () => Express,
                     new Control[] { cbExpress });
    }
    #endregion

    #region Properties

    public override IParcelOneEcoViewModel DataSource
    {
        get => _binder.DataSource;
        set
        {
            // Bindings go in before the view model reaches _binder, so they exist when it receives
            // its source; every assignment runs InitializeBindings again.
            InitializeBindings();
            _binder.DataSource = value;
        }
    }

    /// <summary>
    /// Hidden stops the designer from serializing this state into InitializeComponent; each of
    /// these properties keeps no field and passes straight through to its checkbox.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool Express
    {
        get => cbExpress.Checked;
        set => cbExpress.Checked = value;
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool ReturnLabelEnabled
    {
        // Reads and writes cbEnclosedReturn, the checkbox in the third column of the option row.
        get => cbEnclosedReturn.Checked;
        set => cbEnclosedReturn.Checked = value;
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool PackageElimination
    {
        get => cbxPackageElimination.Checked;
        set => cbxPackageElimination.Checked = value;
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool SmallAndLight
    {
        get => cbSmallAndLight.Checked;
        set => cbSmallAndLight.Checked = value;
    }
    #endregion
}
