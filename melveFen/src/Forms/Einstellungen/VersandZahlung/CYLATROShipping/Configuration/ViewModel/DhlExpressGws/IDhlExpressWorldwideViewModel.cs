namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlExpressGws;

using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlExpressGws.Enums;

/// <summary>
/// The settings of the product Express Worldwide (DHL Express GWS) that DhlExpressWorldwideControl shows. No file holds
/// it: written from DhlExpressGwsShippingConfigurationViewModel, which implements it, and from what its write-back keeps
/// for this product.
/// </summary>
public interface IDhlExpressWorldwideViewModel : IInsuranceViewModel, IExportTypeDescriptionViewModel
{
    DhlExpressGwsTimes DeliveryTime { get; set; }

    bool DocumentLiability { get; set; }

    bool DutiesAndTaxesPaid { get; set; }

    bool NeutralDeliveryService { get; set; }

    bool SaturdayDelivery { get; set; }

    bool UseInsurance { get; set; }
}
