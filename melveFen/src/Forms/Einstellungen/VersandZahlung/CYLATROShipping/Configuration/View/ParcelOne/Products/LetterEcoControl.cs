/*
 * Provides a WinForms panel of six delivery-option checkboxes for a letter product, bound to an
 * IParcelOneEcoLetterViewModel. The constructor builds the controls and then overwrites their
 * designer texts with resource strings. Setting DataSource first registers one binding per
 * checkbox, each pairing a view model property with the matching bool property below, and only
 * then hands the view model to _binder. Those bool properties read and write each checkbox's
 * Checked state directly.
 */
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.ParcelOne.Interfaces;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;
using System.ComponentModel;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.ParcelOne.Products;

public partial class LetterEcoControl : ProductBaseControl<IParcelOneEcoLetterViewModel>
{
    public LetterEcoControl()
    {
        InitializeComponent();
        // Runs after InitializeComponent so the resource strings replace the fixed texts assigned
        // in the designer code.
        InitializeLocalizations();
    }

    public override void InitializeLocalizations()
    {
        gbDeliveryOptions.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOne_LetterBasicControl_gbDeliveryOptions_Text;
        cbxHubConfirmation.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOne_LetterEcoControl_cbxHubConfirmation_Text;
        cbxCountryConfirmation.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOne_LetterEcoControl_cbxCountryConfirmation_Text;
        cbxPackageElimination.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOne_LetterEcoControl_cbxPackageElimination_Text;
        cbGrossbrief.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOne_LetterEcoControl_cbGrossbrief_Text;
        cbWarensendung.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOne_LetterEcoControl_cbWarensendung_Text;
        cbSmallAndLight.Text = CYLATROShippingResources.ShippingConfiguration_ParcelOne_LetterEcoControl_cbSmallAndLight_Text;
    }


    /// <summary>
    /// Each call pairs a view model property, the matching bool property on this control and the
    /// checkbox behind it; the bool properties are where the checked state is read and written.
    /// </summary>
    private void InitializeBindings()
    {
        _binder.Bind(() => DataSource.HubConfirmation, () => HubConfirmation, cbxHubConfirmation);
        _binder.Bind(() => DataSource.CountryConfirmation, () => CountryConfirmation, cbxCountryConfirmation);
        _binder.Bind(() => DataSource.PackageElimination, () => PackageElimination, cbxPackageElimination);
        _binder.Bind(() => DataSource.SmallAndLight, () => SmallAndLight, cbSmallAndLight);
        _binder.Bind(() => DataSource.Grossbrief, () => Grossbrief, cbGrossbrief);
        _binder.Bind(() => DataSource.Warensendung, () => Warensendung, cbWarensendung);
    }

    public override IParcelOneEcoLetterViewModel DataSource
    {
        // The getter reads the view model back from the binder instead of keeping a separate
        // field.
        get => _binder.DataSource; set
        {
            // Bindings are registered before the view model is assigned, so they exist by the time
            // the binder receives the value.
            InitializeBindings();
            _binder.DataSource = value;
        }
    }

    #region Designer Shim
    /// <summary>
    /// Hidden stops the Windows Forms designer from writing these values into the designer file, so
    /// no checked state is fixed at design time.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool PackageElimination { get => cbxPackageElimination.Checked; set => cbxPackageElimination.Checked = value; }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool CountryConfirmation { get => cbxCountryConfirmation.Checked; set => cbxCountryConfirmation.Checked = value; }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool HubConfirmation { get => cbxHubConfirmation.Checked; set => cbxHubConfirmation.Checked = value; }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool SmallAndLight { get => cbSmallAndLight.Checked; set => cbSmallAndLight.Checked = value; }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool Grossbrief { get => cbGrossbrief.Checked; set => cbGrossbrief.Checked = value; }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool Warensendung { get => cbWarensendung.Checked; set => cbWarensendung.Checked = value; }


    #endregion
}
