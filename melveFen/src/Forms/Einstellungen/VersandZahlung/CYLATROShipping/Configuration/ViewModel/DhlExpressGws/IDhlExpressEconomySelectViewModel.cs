namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlExpressGws;

/// <summary>
/// The settings of the product Economy Select (DHL Express GWS) that DhlEconomySelectControl shows. No file holds it:
/// written from DhlExpressGwsShippingConfigurationViewModel, which implements it, and from what its write-back keeps
/// for this product.
/// </summary>
public interface IDhlExpressEconomySelectViewModel : IInsuranceViewModel, IExportTypeDescriptionViewModel
{
    bool DutiesAndTaxesPaid { get; set; }

    bool NeutralDeliveryService { get; set; }

    bool UseInsurance { get; set; }
}
