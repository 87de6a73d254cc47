/*
 * Single pickup type CustomerDropOff = 0, the default, with no Display attribute.
 */
namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.InternetmarkeV2.Enums;

public enum WarenpostPickupTypes
{
    CustomerDropOff = 0
}
