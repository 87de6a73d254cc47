/*
 * Lists the Hermes HSI parcel sizes, numbered 0 (XS) to 4 (XL) by position, without Display
 * attributes.
 */
namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.HermesHsi.Enums;

public enum HermesHsiSizeTypes
{
    XS,
    S,
    M,
    L,
    XL
}
