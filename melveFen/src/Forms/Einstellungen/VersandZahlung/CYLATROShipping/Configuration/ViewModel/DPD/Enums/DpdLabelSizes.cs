/*
 * Two label sizes, A4 at 0 as the default, with no Display labels.
 */
namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DPD.Enums;

public enum DpdLabelSizes
{
    A4 = 0,
    A6 = 1
}
