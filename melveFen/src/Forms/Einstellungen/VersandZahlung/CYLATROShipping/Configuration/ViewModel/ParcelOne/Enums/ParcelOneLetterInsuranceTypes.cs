/*
 * Lists the ParcelOne letter insurance levels: None = 0, the default, then I25 = 1 and I55 = 2,
 * each labelled from CYLATROShippingResources. The numbers behind I25 and I55 are 1 and 2, so
 * casting to int does not yield the figures in their names.
 */
using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.ParcelOne.Enums;

public enum ParcelOneLetterInsuranceTypes
{
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_ParcelOneLetterInsuranceTypes_None_Text))]
    None = 0,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_ParcelOneLetterInsuranceTypes_I25_Text))]
    I25 = 1,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_ParcelOneLetterInsuranceTypes_I55_Text))]
    I55 = 2,
}
