/*
 * Shows one DPD product as a stack of sub-controls created in the designer part; assigning a
 * product view model stores it in the binder and then hands each of its seven child view models to
 * the matching sub-control, so every panel edits a part of the same model.
 */
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DPDMeta;
using System.ComponentModel;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DPDMeta.Enums;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.View.DPDMeta.Products;

/// <inheritdoc />
[ToolboxItem(false)]
public partial class DpdMetaStandardControl : DpdMetaProductControlBase
{
    private DpdMetaProduct _dpdMetaProduct;
    /// <inheritdoc />
    public DpdMetaStandardControl()
    {
        // InitializeComponent must run before DataSource is set, because the setter writes to the
        // sub-controls it creates.
        InitializeComponent();
        InitializeLocalizations();
    }

    /// <inheritdoc />
    public DpdMetaStandardControl(DpdMetaProduct product)
    {
        InitializeComponent();
        InitializeLocalizations();
        _dpdMetaProduct = product;
    }

    /// <summary>
    /// Initializes control bindings.
    /// </summary>
    private void InitializeBindings()
    {
    }

    /// <inheritdoc />
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
    public override DpdMetaProductViewModel DataSource
    {
        get => _binder.DataSource;
        set
        {
            InitializeBindings();
            // Override VM
            _binder.DataSource = value;

            // Pass on to Subcontrols
            ctrlInsurance.DataSource = value.InsuranceViewModel;
            // Each sub-control receives only its own part of the model; a null value is stored in
            // the binder first and then throws here.
            ctrlCod.DataSource = value.CodViewModel;
            ctrInternational.DataSource = value.ExportDocumentsViewModel;
            ctrlService.DataSource = value.ServiceViewModel;
            ctrlHazardous.DataSource = value.HazardousViewModel;
            ctrlShop.DataSource = value.DpdMetaShopDeliveryViewModel;
            ctrlPredict.DataSource = value.DpdMetaPredictViewModel;
        }
    }

    /// <inheritdoc />
    public sealed override void InitializeLocalizations()
    {
        // Nothing to do here
    }
}
