/*
 * Shows the Warenpost International product settings: an Economy or Premium choice bound to the
 * ProductViewModel, and an embedded export documents control that receives the view model's
 * ExportDocumentsViewModel.
 */
using System.ComponentModel;
using System.Linq;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi4;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DhlGkvApi4.Products;

/// <inheritdoc />
public partial class WarenpostInternationalControl : ProductControlBase
{
    /// <inheritdoc cref="WarenpostInternationalControl" />
    public WarenpostInternationalControl()
    {
        InitializeComponent();
        InitializeLocalizations();
    }

    /// <inheritdoc />
    public override void InitializeLocalizations()
    {
        gbServices.Text = Resources.CYLATROShippingResources.ShippingConfiguration_DhlGkvApi4_WarenpostInternationalControl_gbServices_Text;
    }

    /// <inheritdoc />
    public override bool ValidateVm()
    {
        // The result is true only when every check in the list passes; the list holds a single
        // check, the export documents control.
        return new List<bool>
        {
            ctrlExportDocuments.ValidateVm()
        }.All(static a => a);
    }

    private void InitializeBindings()
    {
        _binder.Bind(() => DataSource.Premium, () => Premium,
            rbPremium);
        _binder.Bind(() => DataSource.Economy, () => Economy,
            rbEconomy);
    }

    /// <inheritdoc />
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public override ProductViewModel DataSource
    {
        get => _binder.DataSource;
        set
        {
            // Bindings are registered before the binder gets the view model, and the child control
            // is fed last; a null value fails at value.ExportDocumentsViewModel.
            InitializeBindings();
            _binder.DataSource = value;
            ctrlExportDocuments.DataSource = value.ExportDocumentsViewModel;
        }
    }

    #region Bindable Properties

    /// <summary>
    /// Both radio buttons share tblServicePanel, so checking one unchecks the other, which keeps
    /// Premium and Economy mutually exclusive.
    /// </summary>
    private bool Premium
    {
        get => rbPremium.Checked;
        set => rbPremium.Checked = value;
    }

    private bool Economy
    {
        get => rbEconomy.Checked;
        set => rbEconomy.Checked = value;
    }

    #endregion
}
