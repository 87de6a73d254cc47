/*
 * Lists the label products selectable for Internetmarke V2 shipping, each member's text resolved
 * from CYLATROShippingResources through the static property its Display attribute names. Members
 * and numbers match InternetmarkeLabelTypes one for one. Each attribute, however, points at a
 * separate InternetmarkeV2 resource key, so the two lists can be relabelled independently. Casting
 * through int between the two enums keeps the member name, because each number agrees. Values are
 * hand-assigned, with gaps at 16, 17 and 24 to 26 and with 39 declared among the low numbers, so
 * stored numbers keep their meaning only while these assignments stay fixed.
 */
using System.ComponentModel.DataAnnotations;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Resources;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.InternetmarkeV2.Enums;

/// <summary>
/// The type is backed by int. A number without a member, such as 16 or 25, still converts by cast
/// but finds no Display attribute when its name is looked up.
/// </summary>
public enum InternetmarkeV2LabelTypes
{
    /// <summary>
    /// None = 0 is default(InternetmarkeV2LabelTypes). An uninitialised field, an array slot or a
    /// zero read from storage all turn into None.
    /// </summary>
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_InternetmarkeV2LabelTypes_None_Text))]
    None = 0,

    /// <summary>
    /// Values 1 through 11 are consecutive. Each Name is a nameof expression, so the compiler
    /// checks that the InternetmarkeV2 resource property exists; DisplayAttribute.GetName() then
    /// reads it from the ResourceType at run time.
    /// </summary>
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_InternetmarkeV2LabelTypes_Postkarte_Text))]
    Postkarte = 1,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_InternetmarkeV2LabelTypes_Standardbrief_Text))]
    Standardbrief = 2,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_InternetmarkeV2LabelTypes_Kompaktbrief_Text))]
    Kompaktbrief = 3,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_InternetmarkeV2LabelTypes_Großbrief_Text))]
    Großbrief = 4,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_InternetmarkeV2LabelTypes_Maxibrief_Text))]
    Maxibrief = 5,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_InternetmarkeV2LabelTypes_MaxibriefPlusBis2000gIncMBf_Text))]
    MaxibriefPlusBis2000gIncMBf = 6,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_InternetmarkeV2LabelTypes_MaxibriefPlusBZLUeber1000g_Text))]
    MaxibriefPlusBZLUeber1000g = 7,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_InternetmarkeV2LabelTypes_StreifbandzeitungBis50g_Text))]
    StreifbandzeitungBis50g = 8,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_InternetmarkeV2LabelTypes_Streifbandzeitung51gBis500g_Text))]
    Streifbandzeitung51gBis500g = 9,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_InternetmarkeV2LabelTypes_Streifbandzeitung501gBis1000g_Text))]
    Streifbandzeitung501gBis1000g = 10,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_InternetmarkeV2LabelTypes_Warensendung_Text))]
    Warensendung = 11,
    
    /// <summary>
    /// Numbered 39 although placed after Warensendung (11). Enum.GetValues returns members sorted
    /// by value, so lists generated that way put it at the end, while the order written here keeps
    /// it beside Warensendung.
    /// </summary>
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_InternetmarkeV2LabelTypes_Warensendung2000_Text))]
    Warensendung2000 = 39,

    /// <summary>
    /// International members start at 12 and run to 15, followed by the unused 16 and 17.
    /// </summary>
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_InternetmarkeV2LabelTypes_PostkarteInternational_Text))]
    PostkarteInternational = 12,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_InternetmarkeV2LabelTypes_StandardbriefInternational_Text))]
    StandardbriefInternational = 13,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_InternetmarkeV2LabelTypes_KompaktbriefInternational_Text))]
    KompaktbriefInternational = 14,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_InternetmarkeV2LabelTypes_GroßbriefInternational_Text))]
    GroßbriefInternational = 15,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_InternetmarkeV2LabelTypes_Maxibrief1000International_Text))]
    Maxibrief1000International = 18,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_InternetmarkeV2LabelTypes_Maxibrief2000International_Text))]
    Maxibrief2000International = 19,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_InternetmarkeV2LabelTypes_WarenbriefInternational_Text))]
    WarenbriefInternational = 20,
    
    /// <summary>
    /// The PresseUndBuch members hold 21 to 23; numbering resumes at 27 after them.
    /// </summary>
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_InternetmarkeV2LabelTypes_PresseUndBuch500_Text))]
    PresseUndBuch500 = 21,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_InternetmarkeV2LabelTypes_PresseUndBuch1000_Text))]
    PresseUndBuch1000 = 22,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_InternetmarkeV2LabelTypes_PresseUndBuch2000_Text))]
    PresseUndBuch2000 = 23,

    /// <summary>
    /// From 27 to 37 come the members named Warenpost. After DangerousGoods at 27, each size has an
    /// EU member on an even number and an International member on the next odd one, e.g.
    /// WarenpostMEuServiceType 32 and WarenpostMInternationalServiceType 33.
    /// </summary>
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_InternetmarkeV2LabelTypes_WarenpostDangerousGoodsServiceType_Text))]
    WarenpostDangerousGoodsServiceType = 27,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_InternetmarkeV2LabelTypes_WarenpostXsEuServiceType_Text))]
    WarenpostXsEuServiceType = 28,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_InternetmarkeV2LabelTypes_WarenpostXsInternationalServiceType_Text))]
    WarenpostXsInternationalServiceType = 29,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_InternetmarkeV2LabelTypes_WarenpostSEuServiceType_Text))]
    WarenpostSEuServiceType = 30,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_InternetmarkeV2LabelTypes_WarenpostSInternationalServiceType_Text))]
    WarenpostSInternationalServiceType = 31,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_InternetmarkeV2LabelTypes_WarenpostMEuServiceType_Text))]
    WarenpostMEuServiceType = 32,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_InternetmarkeV2LabelTypes_WarenpostMInternationalServiceType_Text))]
    WarenpostMInternationalServiceType = 33,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_InternetmarkeV2LabelTypes_WarenpostLEuServiceType_Text))]
    WarenpostLEuServiceType = 34,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_InternetmarkeV2LabelTypes_WarenpostLInternationalServiceType_Text))]
    WarenpostLInternationalServiceType = 35,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_InternetmarkeV2LabelTypes_WarenpostKilotarifEuServiceType_Text))]
    WarenpostKilotarifEuServiceType = 36,

    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_InternetmarkeV2LabelTypes_WarenpostKilotarifInternational_Text))]
    WarenpostKilotarifInternational = 37,

    /// <summary>
    /// 38 closes the declared list, but 39 (Warensendung2000) remains the overall maximum. An
    /// upper-bound check meant to cover every member must use 39.
    /// </summary>
    [Display(ResourceType = typeof(CYLATROShippingResources), Name = nameof(CYLATROShippingResources.ShippingConfiguration_InternetmarkeV2LabelTypes_BriefKilotarifInternational_Text))]
    BriefKilotarifInternational = 38,
}
