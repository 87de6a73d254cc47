/*
 * Lists the label products a user can pick for Internetmarke shipping, each paired with a display
 * name from CYLATROShippingResources. Each Display attribute names a static property on that
 * resource class, and DisplayAttribute.GetName() reads that property. A picker that shows names
 * this way therefore shows resource text rather than the C# member name. Every number is assigned
 * by hand, and the series has gaps (16, 17 and 24 to 26 are unused) plus one value, 39, declared
 * out of numeric order. Anything that stores or compares these numbers relies on each member
 * keeping its value, so renumbering changes what a saved number means.
 */
using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Internetmarke.Enums;

/// <summary>
/// The underlying type is int by default, so a cast such as (InternetmarkeLabelTypes)16 compiles.
/// It yields a value that matches no member and has no Display attribute.
/// </summary>
public enum InternetmarkeLabelTypes
{
    /// <summary>
    /// None is 0 and therefore default(InternetmarkeLabelTypes), so a field or property of this
    /// type that was never assigned reads as None rather than as a real label product.
    /// </summary>
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_InternetmarkeLabelTypes_None_Text))]
    None = 0,

    /// <summary>
    /// Values 1 to 11 run without gaps from Postkarte to Warensendung. Because each Name uses
    /// nameof, renaming or deleting a resource entry breaks the build instead of failing when the
    /// text is looked up.
    /// </summary>
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_InternetmarkeLabelTypes_Postkarte_Text))]
    Postkarte = 1,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_InternetmarkeLabelTypes_Standardbrief_Text))]
    Standardbrief = 2,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_InternetmarkeLabelTypes_Kompaktbrief_Text))]
    Kompaktbrief = 3,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_InternetmarkeLabelTypes_Großbrief_Text))]
    Großbrief = 4,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_InternetmarkeLabelTypes_Maxibrief_Text))]
    Maxibrief = 5,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_InternetmarkeLabelTypes_MaxibriefPlusBis2000gIncMBf_Text))]
    MaxibriefPlusBis2000gIncMBf = 6,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_InternetmarkeLabelTypes_MaxibriefPlusBZLUeber1000g_Text))]
    MaxibriefPlusBZLUeber1000g = 7,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_InternetmarkeLabelTypes_StreifbandzeitungBis50g_Text))]
    StreifbandzeitungBis50g = 8,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_InternetmarkeLabelTypes_Streifbandzeitung51gBis500g_Text))]
    Streifbandzeitung51gBis500g = 9,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_InternetmarkeLabelTypes_Streifbandzeitung501gBis1000g_Text))]
    Streifbandzeitung501gBis1000g = 10,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_InternetmarkeLabelTypes_Warensendung_Text))]
    Warensendung = 11,
    
    /// <summary>
    /// Warensendung2000 is declared next to Warensendung but numbered 39, the largest value here.
    /// Enum.GetValues and Enum.GetNames sort by value, so lists built that way show it last, after
    /// BriefKilotarifInternational (38), not after Warensendung (11).
    /// </summary>
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_InternetmarkeLabelTypes_Warensendung2000_Text))]
    Warensendung2000 = 39,

    /// <summary>
    /// International letter products continue at 12 to 15. Then 16 and 17 are skipped, so the next
    /// member is 18.
    /// </summary>
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_InternetmarkeLabelTypes_PostkarteInternational_Text))]
    PostkarteInternational = 12,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_InternetmarkeLabelTypes_StandardbriefInternational_Text))]
    StandardbriefInternational = 13,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_InternetmarkeLabelTypes_KompaktbriefInternational_Text))]
    KompaktbriefInternational = 14,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_InternetmarkeLabelTypes_GroßbriefInternational_Text))]
    GroßbriefInternational = 15,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_InternetmarkeLabelTypes_Maxibrief1000International_Text))]
    Maxibrief1000International = 18,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_InternetmarkeLabelTypes_Maxibrief2000International_Text))]
    Maxibrief2000International = 19,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_InternetmarkeLabelTypes_WarenbriefInternational_Text))]
    WarenbriefInternational = 20,
    
    /// <summary>
    /// PresseUndBuch500, 1000 and 2000 take 21, 22 and 23. The values 24 to 26 are skipped before
    /// the next member at 27.
    /// </summary>
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_InternetmarkeLabelTypes_PresseUndBuch500_Text))]
    PresseUndBuch500 = 21,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_InternetmarkeLabelTypes_PresseUndBuch1000_Text))]
    PresseUndBuch1000 = 22,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_InternetmarkeLabelTypes_PresseUndBuch2000_Text))]
    PresseUndBuch2000 = 23,

    /// <summary>
    /// Members 27 to 37 all have names starting with Warenpost. From 28 on, they alternate EU and
    /// International variants: 28 Xs EU, 29 Xs International, and so on up to 36 and 37 for
    /// Kilotarif.
    /// </summary>
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_InternetmarkeLabelTypes_WarenpostDangerousGoodsServiceType_Text))]
    WarenpostDangerousGoodsServiceType = 27,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_InternetmarkeLabelTypes_WarenpostXsEuServiceType_Text))]
    WarenpostXsEuServiceType = 28,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_InternetmarkeLabelTypes_WarenpostXsInternationalServiceType_Text))]
    WarenpostXsInternationalServiceType = 29,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_InternetmarkeLabelTypes_WarenpostSEuServiceType_Text))]
    WarenpostSEuServiceType = 30,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_InternetmarkeLabelTypes_WarenpostSInternationalServiceType_Text))]
    WarenpostSInternationalServiceType = 31,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_InternetmarkeLabelTypes_WarenpostMEuServiceType_Text))]
    WarenpostMEuServiceType = 32,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_InternetmarkeLabelTypes_WarenpostMInternationalServiceType_Text))]
    WarenpostMInternationalServiceType = 33,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_InternetmarkeLabelTypes_WarenpostLEuServiceType_Text))]
    WarenpostLEuServiceType = 34,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_InternetmarkeLabelTypes_WarenpostLInternationalServiceType_Text))]
    WarenpostLInternationalServiceType = 35,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_InternetmarkeLabelTypes_WarenpostKilotarifEuServiceType_Text))]
    WarenpostKilotarifEuServiceType = 36,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_InternetmarkeLabelTypes_WarenpostKilotarifInternational_Text))]
    WarenpostKilotarifInternational = 37,

    /// <summary>
    /// 38 is the last declared member but not the largest value; that is Warensendung2000 at 39. A
    /// range check that uses 38 as its upper bound would leave Warensendung2000 out.
    /// </summary>
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_InternetmarkeLabelTypes_BriefKilotarifInternational_Text))]
    BriefKilotarifInternational = 38,
}
