/*
 * Lists the ParcelOne products a shipping configuration can pick. Each member carries a fixed
 * integer and a Display attribute. The attribute's Name is a key into CYLATROShippingResources,
 * and ResourceType makes the label localized text rather than the literal key.
 */
#region Using Directives

using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

#endregion

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.ParcelOne.Enums;

/// <summary>
/// Every member has an explicit value from 0 to 8, so moving members around in the source leaves
/// each number unchanged. A new member needs its own unused number; reusing one would make two
/// products share a value.
/// </summary>
public enum ParcelOneProductTypes
{
    /// <summary>
    /// Every Display name is a key looked up in CYLATROShippingResources. Renaming a key without
    /// renaming the resource entry breaks the shown label.
    /// </summary>
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = "ShippingConfiguration_ParcelOneProductTypes_Basic_Text")]
    Basic = 0,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = "ShippingConfiguration_ParcelOneProductTypes_BasicLetter_Text")]
    BasicLetter = 1,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = "ShippingConfiguration_ParcelOneProductTypes_Eco_Text")]
    Eco = 2,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = "ShippingConfiguration_ParcelOneProductTypes_EcoLetter_Text")]
    EcoLetter = 3,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = "ShippingConfiguration_ParcelOneProductTypes_Plus_Text")]
    Plus = 4,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = "ShippingConfiguration_ParcelOneProductTypes_PlusLetter_Text")]
    PlusLetter = 5,

    /// <summary>
    /// The Z variants follow the six Basic, Eco and Plus parcel and letter members and take the
    /// next numbers, 6 to 8. Their option sets are defined separately by IParcelOneBasicZViewModel,
    /// IParcelOneEcoZViewModel and IParcelOnePlusZViewModel.
    /// </summary>
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = "ShippingConfiguration_ParcelOneProductTypes_BasicZ_Text")]
    BasicZ = 6,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = "ShippingConfiguration_ParcelOneProductTypes_EcoZ_Text")]
    EcoZ = 7,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = "ShippingConfiguration_ParcelOneProductTypes_PlusZ_Text")]
    PlusZ = 8,
}
