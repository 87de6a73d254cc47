namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlExpressGws;

using System.ComponentModel;

/// <summary>
/// The insurance value of a carrier's settings, as InsuranceControl shows it: calculated from the shipment or fixed.
/// No file holds it: written from its callers (InsuranceControl, DhlExpressGwsShippingConfigurationViewModel).
/// </summary>
public interface IInsuranceViewModel : INotifyPropertyChanged
{
    bool AutoCalcInsuranceValue { get; set; }

    decimal InsuranceValue { get; set; }
}
