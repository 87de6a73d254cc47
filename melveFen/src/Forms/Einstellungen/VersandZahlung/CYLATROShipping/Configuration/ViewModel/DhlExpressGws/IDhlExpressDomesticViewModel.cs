namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlExpressGws;

using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlExpressGws.Enums;

/// <summary>
/// The settings of the product Express Domestic (DHL Express GWS) that DhlExpressDomesticControl shows. No file holds it:
/// written from DhlExpressGwsShippingConfigurationViewModel, which implements it, and from what its write-back keeps
/// for this product.
/// </summary>
public interface IDhlExpressDomesticViewModel : IInsuranceViewModel
{
    DhlExpressGwsTimes DeliveryTime { get; set; }

    bool EarlyDelivery8Am { get; set; }

    bool EveningDelivery5To10Pm { get; set; }

    bool SaturdayDelivery { get; set; }

    bool SundayHolidayDelivery { get; set; }

    bool UseInsurance { get; set; }
}
