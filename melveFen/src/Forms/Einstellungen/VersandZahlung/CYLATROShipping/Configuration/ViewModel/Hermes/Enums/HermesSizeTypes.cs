/*
 * Lists the Hermes parcel sizes, numbered 0 (XS) to 4 (XL) by position, without Display
 * attributes.
 */
namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Hermes.Enums;

public enum HermesSizeTypes
{
    XS,
    S,
    M,
    L,
    XL
}
