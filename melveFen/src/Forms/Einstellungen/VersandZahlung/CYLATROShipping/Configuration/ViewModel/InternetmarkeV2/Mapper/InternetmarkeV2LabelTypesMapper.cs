/*
 * Converts Internetmarke V2 label types in both directions between the view-model enum used by the
 * shipping configuration and the persisted enum imported under the Db alias. Both methods are
 * switch expressions that pair members by name. Because of this, the two enums may differ in
 * numeric values or declaration order without changing the result. The two arm lists are
 * identical, so ToDb and FromDb undo each other for every listed member. Any value without an arm
 * becomes None instead of raising an error, unlike the age-check and Warenpost service mappers,
 * which throw.
 */
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.InternetmarkeV2.Enums;
using DbInternetmarkeV2LabelTypes = prireTec.classes.Models.Shipping.Enum.InternetmarkeV2.InternetmarkeV2LabelTypes;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.InternetmarkeV2.Mapper;

/// <summary>
/// Static and stateless, with no caches or shared fields. Any view-model can call it without
/// creating an instance, and concurrent calls cannot affect each other.
/// </summary>
public static class InternetmarkeV2LabelTypesMapper
{
    /// <summary>
    /// Turns a stored label type into the view-model enum when configuration is loaded for display.
    /// Each persisted member maps to the view-model member of the same name. The discard arm
    /// returns None, so the result is always a member of the view-model enum, even when the stored
    /// value is unknown. Callers that treat None as "no label chosen" will therefore see unknown
    /// stored values the same way.
    /// </summary>
    public static InternetmarkeV2LabelTypes FromDb(DbInternetmarkeV2LabelTypes InternetmarkeV2LabelType)
    {
        // Any Db value with no arm here lands on the discard arm and becomes None without an
        // exception. That covers a member added to the persisted enum but not listed, and an
        // undefined number cast into the enum, such as (DbInternetmarkeV2LabelTypes)999. A new
        // persisted member therefore needs its own arm here. Without one, it silently appears as
        // None in the view-model.
        return InternetmarkeV2LabelType switch
        {
            DbInternetmarkeV2LabelTypes.None => InternetmarkeV2LabelTypes.None,
            DbInternetmarkeV2LabelTypes.Postkarte => InternetmarkeV2LabelTypes.Postkarte,
            DbInternetmarkeV2LabelTypes.Standardbrief => InternetmarkeV2LabelTypes.Standardbrief,
            DbInternetmarkeV2LabelTypes.Kompaktbrief => InternetmarkeV2LabelTypes.Kompaktbrief,
            DbInternetmarkeV2LabelTypes.Großbrief => InternetmarkeV2LabelTypes.Großbrief,
            DbInternetmarkeV2LabelTypes.Maxibrief => InternetmarkeV2LabelTypes.Maxibrief,
            DbInternetmarkeV2LabelTypes.MaxibriefPlusBis2000gIncMBf => InternetmarkeV2LabelTypes.MaxibriefPlusBis2000gIncMBf,
            DbInternetmarkeV2LabelTypes.MaxibriefPlusBZLUeber1000g => InternetmarkeV2LabelTypes.MaxibriefPlusBZLUeber1000g,
            DbInternetmarkeV2LabelTypes.StreifbandzeitungBis50g => InternetmarkeV2LabelTypes.StreifbandzeitungBis50g,
            DbInternetmarkeV2LabelTypes.Streifbandzeitung51gBis500g => InternetmarkeV2LabelTypes.Streifbandzeitung51gBis500g,
            DbInternetmarkeV2LabelTypes.Streifbandzeitung501gBis1000g => InternetmarkeV2LabelTypes.Streifbandzeitung501gBis1000g,
            DbInternetmarkeV2LabelTypes.Warensendung => InternetmarkeV2LabelTypes.Warensendung,
            DbInternetmarkeV2LabelTypes.Warensendung2000 => InternetmarkeV2LabelTypes.Warensendung2000,
            DbInternetmarkeV2LabelTypes.PostkarteInternational => InternetmarkeV2LabelTypes.PostkarteInternational,
            DbInternetmarkeV2LabelTypes.StandardbriefInternational => InternetmarkeV2LabelTypes.StandardbriefInternational,
            DbInternetmarkeV2LabelTypes.KompaktbriefInternational => InternetmarkeV2LabelTypes.KompaktbriefInternational,
            DbInternetmarkeV2LabelTypes.GroßbriefInternational => InternetmarkeV2LabelTypes.GroßbriefInternational,
            DbInternetmarkeV2LabelTypes.Maxibrief1000International => InternetmarkeV2LabelTypes.Maxibrief1000International,
            DbInternetmarkeV2LabelTypes.Maxibrief2000International => InternetmarkeV2LabelTypes.Maxibrief2000International,
            DbInternetmarkeV2LabelTypes.WarenbriefInternational => InternetmarkeV2LabelTypes.WarenbriefInternational,
            DbInternetmarkeV2LabelTypes.PresseUndBuch500 => InternetmarkeV2LabelTypes.PresseUndBuch500,
            DbInternetmarkeV2LabelTypes.PresseUndBuch1000 => InternetmarkeV2LabelTypes.PresseUndBuch1000,
            DbInternetmarkeV2LabelTypes.PresseUndBuch2000 => InternetmarkeV2LabelTypes.PresseUndBuch2000,
            DbInternetmarkeV2LabelTypes.WarenpostDangerousGoodsServiceType => InternetmarkeV2LabelTypes.WarenpostDangerousGoodsServiceType,
            DbInternetmarkeV2LabelTypes.WarenpostXsEuServiceType => InternetmarkeV2LabelTypes.WarenpostXsEuServiceType,
            DbInternetmarkeV2LabelTypes.WarenpostXsInternationalServiceType => InternetmarkeV2LabelTypes.WarenpostXsInternationalServiceType,
            DbInternetmarkeV2LabelTypes.WarenpostSEuServiceType => InternetmarkeV2LabelTypes.WarenpostSEuServiceType,
            DbInternetmarkeV2LabelTypes.WarenpostSInternationalServiceType => InternetmarkeV2LabelTypes.WarenpostSInternationalServiceType,
            DbInternetmarkeV2LabelTypes.WarenpostMEuServiceType => InternetmarkeV2LabelTypes.WarenpostMEuServiceType,
            DbInternetmarkeV2LabelTypes.WarenpostMInternationalServiceType => InternetmarkeV2LabelTypes.WarenpostMInternationalServiceType,
            DbInternetmarkeV2LabelTypes.WarenpostLEuServiceType => InternetmarkeV2LabelTypes.WarenpostLEuServiceType,
            DbInternetmarkeV2LabelTypes.WarenpostLInternationalServiceType => InternetmarkeV2LabelTypes.WarenpostLInternationalServiceType,
            DbInternetmarkeV2LabelTypes.WarenpostKilotarifEuServiceType => InternetmarkeV2LabelTypes.WarenpostKilotarifEuServiceType,
            DbInternetmarkeV2LabelTypes.WarenpostKilotarifInternational => InternetmarkeV2LabelTypes.WarenpostKilotarifInternational,
            DbInternetmarkeV2LabelTypes.BriefKilotarifInternational => InternetmarkeV2LabelTypes.BriefKilotarifInternational,
            _ => InternetmarkeV2LabelTypes.None,
        };
    }

    /// <summary>
    /// Writes the view-model selection back to the persisted enum and mirrors FromDb arm for arm.
    /// For example, selecting WarenpostMEuServiceType yields
    /// DbInternetmarkeV2LabelTypes.WarenpostMEuServiceType. Passing that value back through FromDb
    /// returns WarenpostMEuServiceType again. Both directions therefore agree for every member
    /// listed in the two switches.
    /// </summary>
    public static DbInternetmarkeV2LabelTypes ToDb(InternetmarkeV2LabelTypes InternetmarkeV2LabelType)
    {
        // As in FromDb, an unmatched view-model value falls through to None instead of throwing. A
        // member added to the view-model enum without an arm here would be stored as None, and the
        // user's choice would read back as None on the next load with no error anywhere. Keep this
        // list and the one in FromDb identical in content so that every round trip returns the
        // value it started with.
        return InternetmarkeV2LabelType switch
        {
            InternetmarkeV2LabelTypes.None => DbInternetmarkeV2LabelTypes.None,
            InternetmarkeV2LabelTypes.Postkarte => DbInternetmarkeV2LabelTypes.Postkarte,
            InternetmarkeV2LabelTypes.Standardbrief => DbInternetmarkeV2LabelTypes.Standardbrief,
            InternetmarkeV2LabelTypes.Kompaktbrief => DbInternetmarkeV2LabelTypes.Kompaktbrief,
            InternetmarkeV2LabelTypes.Großbrief => DbInternetmarkeV2LabelTypes.Großbrief,
            InternetmarkeV2LabelTypes.Maxibrief => DbInternetmarkeV2LabelTypes.Maxibrief,
            InternetmarkeV2LabelTypes.MaxibriefPlusBis2000gIncMBf => DbInternetmarkeV2LabelTypes.MaxibriefPlusBis2000gIncMBf,
            InternetmarkeV2LabelTypes.MaxibriefPlusBZLUeber1000g => DbInternetmarkeV2LabelTypes.MaxibriefPlusBZLUeber1000g,
            InternetmarkeV2LabelTypes.StreifbandzeitungBis50g => DbInternetmarkeV2LabelTypes.StreifbandzeitungBis50g,
            InternetmarkeV2LabelTypes.Streifbandzeitung51gBis500g => DbInternetmarkeV2LabelTypes.Streifbandzeitung51gBis500g,
            InternetmarkeV2LabelTypes.Streifbandzeitung501gBis1000g => DbInternetmarkeV2LabelTypes.Streifbandzeitung501gBis1000g,
            InternetmarkeV2LabelTypes.Warensendung => DbInternetmarkeV2LabelTypes.Warensendung,
            InternetmarkeV2LabelTypes.Warensendung2000 => DbInternetmarkeV2LabelTypes.Warensendung2000,
            InternetmarkeV2LabelTypes.PostkarteInternational => DbInternetmarkeV2LabelTypes.PostkarteInternational,
            InternetmarkeV2LabelTypes.StandardbriefInternational => DbInternetmarkeV2LabelTypes.StandardbriefInternational,
            InternetmarkeV2LabelTypes.KompaktbriefInternational => DbInternetmarkeV2LabelTypes.KompaktbriefInternational,
            InternetmarkeV2LabelTypes.GroßbriefInternational => DbInternetmarkeV2LabelTypes.GroßbriefInternational,
            InternetmarkeV2LabelTypes.Maxibrief1000International => DbInternetmarkeV2LabelTypes.Maxibrief1000International,
            InternetmarkeV2LabelTypes.Maxibrief2000International => DbInternetmarkeV2LabelTypes.Maxibrief2000International,
            InternetmarkeV2LabelTypes.WarenbriefInternational => DbInternetmarkeV2LabelTypes.WarenbriefInternational,
            InternetmarkeV2LabelTypes.PresseUndBuch500 => DbInternetmarkeV2LabelTypes.PresseUndBuch500,
            InternetmarkeV2LabelTypes.PresseUndBuch1000 => DbInternetmarkeV2LabelTypes.PresseUndBuch1000,
            InternetmarkeV2LabelTypes.PresseUndBuch2000 => DbInternetmarkeV2LabelTypes.PresseUndBuch2000,
            InternetmarkeV2LabelTypes.WarenpostDangerousGoodsServiceType => DbInternetmarkeV2LabelTypes.WarenpostDangerousGoodsServiceType,
            InternetmarkeV2LabelTypes.WarenpostXsEuServiceType => DbInternetmarkeV2LabelTypes.WarenpostXsEuServiceType,
            InternetmarkeV2LabelTypes.WarenpostXsInternationalServiceType => DbInternetmarkeV2LabelTypes.WarenpostXsInternationalServiceType,
            InternetmarkeV2LabelTypes.WarenpostSEuServiceType => DbInternetmarkeV2LabelTypes.WarenpostSEuServiceType,
            InternetmarkeV2LabelTypes.WarenpostSInternationalServiceType => DbInternetmarkeV2LabelTypes.WarenpostSInternationalServiceType,
            InternetmarkeV2LabelTypes.WarenpostMEuServiceType => DbInternetmarkeV2LabelTypes.WarenpostMEuServiceType,
            InternetmarkeV2LabelTypes.WarenpostMInternationalServiceType => DbInternetmarkeV2LabelTypes.WarenpostMInternationalServiceType,
            InternetmarkeV2LabelTypes.WarenpostLEuServiceType => DbInternetmarkeV2LabelTypes.WarenpostLEuServiceType,
            InternetmarkeV2LabelTypes.WarenpostLInternationalServiceType => DbInternetmarkeV2LabelTypes.WarenpostLInternationalServiceType,
            InternetmarkeV2LabelTypes.WarenpostKilotarifEuServiceType => DbInternetmarkeV2LabelTypes.WarenpostKilotarifEuServiceType,
            InternetmarkeV2LabelTypes.WarenpostKilotarifInternational => DbInternetmarkeV2LabelTypes.WarenpostKilotarifInternational,
            InternetmarkeV2LabelTypes.BriefKilotarifInternational => DbInternetmarkeV2LabelTypes.BriefKilotarifInternational,
            _ => DbInternetmarkeV2LabelTypes.None
        };
    }
}
