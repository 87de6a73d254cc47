/*
 * Translates Internetmarke label types between the persistence enum under
 * prireTec.classes.Models.Shipping.Enum.Internetmarke and the view-model enum of the same short
 * name, which comes from the imported Enums namespace. FromDb turns a persistence value into the
 * view-model value, and ToDb does the reverse. The two switches hold the same pairs in mirror
 * order, so ToDb(FromDb(x)) returns x for every listed member. Member names differ between the
 * enums (GrossbriefAdLabelSize pairs with Großbrief, WarensendungBis2000GAdLabelSizeNeu with
 * Warensendung2000), so each pair is written out by hand. Unlike the other mappers here, neither
 * direction throws: unknown values fall back to the none member.
 */
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Internetmarke.Enums;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Internetmarke.Mapper;

/// <summary>
/// The class is static and holds no state, so its methods need no setup and can be called in any
/// order. Both enum types are named InternetmarkeLabelTypes, so the persistence enum is always
/// written fully qualified and the bare name means the view-model enum. A member added to either
/// enum needs an arm in both switches. Because of the discard, a missing arm still compiles, and
/// the value silently becomes None or NONE.
/// </summary>
public static class InternetmarkeLabelTypesMapper {
  /// <summary>
  /// The switch matches on enum members, not on their integer values, so the two enums need not
  /// number their members alike. A value with no arm reaches the discard and becomes None instead
  /// of throwing. That covers a member not listed here and also an integer cast to the enum that
  /// names no member. Example: a stored value outside the 35 listed members gives None here, and
  /// ToDb turns None into NONE, so FromDb followed by ToDb replaces that value with NONE.
  /// </summary>
  public static InternetmarkeLabelTypes FromDb(prireTec.classes.Models.Shipping.Enum.Internetmarke.InternetmarkeLabelTypes internetmarkeLabelType) => internetmarkeLabelType switch {
    prireTec.classes.Models.Shipping.Enum.Internetmarke.InternetmarkeLabelTypes.NONE => InternetmarkeLabelTypes.None,
    prireTec.classes.Models.Shipping.Enum.Internetmarke.InternetmarkeLabelTypes.PostkarteAdLabelSize => InternetmarkeLabelTypes.Postkarte,
    prireTec.classes.Models.Shipping.Enum.Internetmarke.InternetmarkeLabelTypes.StandardbriefAdLabelSize => InternetmarkeLabelTypes.Standardbrief,
    prireTec.classes.Models.Shipping.Enum.Internetmarke.InternetmarkeLabelTypes.KompaktbriefLabelSizeOneOrTwo => InternetmarkeLabelTypes.Kompaktbrief,
    prireTec.classes.Models.Shipping.Enum.Internetmarke.InternetmarkeLabelTypes.GrossbriefAdLabelSize => InternetmarkeLabelTypes.Großbrief,
    prireTec.classes.Models.Shipping.Enum.Internetmarke.InternetmarkeLabelTypes.Maxibrief1000AdLabelSize => InternetmarkeLabelTypes.Maxibrief,
    prireTec.classes.Models.Shipping.Enum.Internetmarke.InternetmarkeLabelTypes.MaxibriefPlusBis2000gIncMBf => InternetmarkeLabelTypes.MaxibriefPlusBis2000gIncMBf,
    prireTec.classes.Models.Shipping.Enum.Internetmarke.InternetmarkeLabelTypes.MaxibriefPlusBzlUeber1000G => InternetmarkeLabelTypes.MaxibriefPlusBZLUeber1000g,
    prireTec.classes.Models.Shipping.Enum.Internetmarke.InternetmarkeLabelTypes.StreifbandzeitungBis50G => InternetmarkeLabelTypes.StreifbandzeitungBis50g,
    prireTec.classes.Models.Shipping.Enum.Internetmarke.InternetmarkeLabelTypes.Streifbandzeitung51GBis500G => InternetmarkeLabelTypes.Streifbandzeitung51gBis500g,
    prireTec.classes.Models.Shipping.Enum.Internetmarke.InternetmarkeLabelTypes.Streifbandzeitung501GBis1000G => InternetmarkeLabelTypes.Streifbandzeitung501gBis1000g,
    prireTec.classes.Models.Shipping.Enum.Internetmarke.InternetmarkeLabelTypes.WarensendungBis2000GAdLabelSize => InternetmarkeLabelTypes.Warensendung,
    prireTec.classes.Models.Shipping.Enum.Internetmarke.InternetmarkeLabelTypes.WarensendungBis2000GAdLabelSizeNeu => InternetmarkeLabelTypes.Warensendung2000,
    prireTec.classes.Models.Shipping.Enum.Internetmarke.InternetmarkeLabelTypes.PostkarteAdLabelInternational => InternetmarkeLabelTypes.PostkarteInternational,
    prireTec.classes.Models.Shipping.Enum.Internetmarke.InternetmarkeLabelTypes.StandardbriefAdLabelInternational => InternetmarkeLabelTypes.StandardbriefInternational,
    prireTec.classes.Models.Shipping.Enum.Internetmarke.InternetmarkeLabelTypes.KompaktbriefAdLabelInternational => InternetmarkeLabelTypes.KompaktbriefInternational,
    prireTec.classes.Models.Shipping.Enum.Internetmarke.InternetmarkeLabelTypes.GrossbriefAdLabelInternational => InternetmarkeLabelTypes.GroßbriefInternational,
    prireTec.classes.Models.Shipping.Enum.Internetmarke.InternetmarkeLabelTypes.Maxibrief1000AdLabelInternational => InternetmarkeLabelTypes.Maxibrief1000International,
    prireTec.classes.Models.Shipping.Enum.Internetmarke.InternetmarkeLabelTypes.Maxibrief2000AdLabelInternational => InternetmarkeLabelTypes.Maxibrief2000International,
    prireTec.classes.Models.Shipping.Enum.Internetmarke.InternetmarkeLabelTypes.WarenbriefAdLabelInternational => InternetmarkeLabelTypes.WarenbriefInternational,
    prireTec.classes.Models.Shipping.Enum.Internetmarke.InternetmarkeLabelTypes.PresseUndBuch500AdLabel => InternetmarkeLabelTypes.PresseUndBuch500,
    prireTec.classes.Models.Shipping.Enum.Internetmarke.InternetmarkeLabelTypes.PresseUndBuch1000AdLabel => InternetmarkeLabelTypes.PresseUndBuch1000,
    prireTec.classes.Models.Shipping.Enum.Internetmarke.InternetmarkeLabelTypes.PresseUndBuch2000AdLabel => InternetmarkeLabelTypes.PresseUndBuch2000,
    prireTec.classes.Models.Shipping.Enum.Internetmarke.InternetmarkeLabelTypes.WarenpostServiceType_DangerousGoods => InternetmarkeLabelTypes.WarenpostDangerousGoodsServiceType,
    prireTec.classes.Models.Shipping.Enum.Internetmarke.InternetmarkeLabelTypes.WarenpostServiceType_XS_EU => InternetmarkeLabelTypes.WarenpostXsEuServiceType,
    prireTec.classes.Models.Shipping.Enum.Internetmarke.InternetmarkeLabelTypes.WarenpostServiceType_XS_International => InternetmarkeLabelTypes.WarenpostXsInternationalServiceType,
    prireTec.classes.Models.Shipping.Enum.Internetmarke.InternetmarkeLabelTypes.WarenpostServiceType_S_EU => InternetmarkeLabelTypes.WarenpostSEuServiceType,
    prireTec.classes.Models.Shipping.Enum.Internetmarke.InternetmarkeLabelTypes.WarenpostServiceType_S_International => InternetmarkeLabelTypes.WarenpostSInternationalServiceType,
    prireTec.classes.Models.Shipping.Enum.Internetmarke.InternetmarkeLabelTypes.WarenpostServiceType_M_EU => InternetmarkeLabelTypes.WarenpostMEuServiceType,
    prireTec.classes.Models.Shipping.Enum.Internetmarke.InternetmarkeLabelTypes.WarenpostServiceType_M_International => InternetmarkeLabelTypes.WarenpostMInternationalServiceType,
    prireTec.classes.Models.Shipping.Enum.Internetmarke.InternetmarkeLabelTypes.WarenpostServiceType_L_EU => InternetmarkeLabelTypes.WarenpostLEuServiceType,
    prireTec.classes.Models.Shipping.Enum.Internetmarke.InternetmarkeLabelTypes.WarenpostServiceType_L_International => InternetmarkeLabelTypes.WarenpostLInternationalServiceType,
    prireTec.classes.Models.Shipping.Enum.Internetmarke.InternetmarkeLabelTypes.WarenpostServiceType_Kilopreise_EU => InternetmarkeLabelTypes.WarenpostKilotarifEuServiceType,
    prireTec.classes.Models.Shipping.Enum.Internetmarke.InternetmarkeLabelTypes.WarenpostServiceType_Kilopreise_International => InternetmarkeLabelTypes.WarenpostKilotarifInternational,
    prireTec.classes.Models.Shipping.Enum.Internetmarke.InternetmarkeLabelTypes.BriefServiceType_Kilopreise_International => InternetmarkeLabelTypes.BriefKilotarifInternational,
    _ => InternetmarkeLabelTypes.None
  };

  /// <summary>
  /// This is the inverse of FromDb: each listed view-model member maps back to the persistence
  /// member it came from, for example Maxibrief2000International to
  /// Maxibrief2000AdLabelInternational. None maps to NONE explicitly, and the discard also sends
  /// any unlisted value to NONE, so a NONE result cannot tell an explicit None from an unknown
  /// input. With the discard in place, the compiler gives no warning when a new view-model member
  /// lacks an arm; such a member is returned as NONE.
  /// </summary>
  public static prireTec.classes.Models.Shipping.Enum.Internetmarke.InternetmarkeLabelTypes ToDb(InternetmarkeLabelTypes internetmarkeLabelType) => internetmarkeLabelType switch {
    InternetmarkeLabelTypes.None => prireTec.classes.Models.Shipping.Enum.Internetmarke.InternetmarkeLabelTypes.NONE,
    InternetmarkeLabelTypes.Postkarte => prireTec.classes.Models.Shipping.Enum.Internetmarke.InternetmarkeLabelTypes.PostkarteAdLabelSize,
    InternetmarkeLabelTypes.Standardbrief => prireTec.classes.Models.Shipping.Enum.Internetmarke.InternetmarkeLabelTypes.StandardbriefAdLabelSize,
    InternetmarkeLabelTypes.Kompaktbrief => prireTec.classes.Models.Shipping.Enum.Internetmarke.InternetmarkeLabelTypes.KompaktbriefLabelSizeOneOrTwo,
    InternetmarkeLabelTypes.Großbrief => prireTec.classes.Models.Shipping.Enum.Internetmarke.InternetmarkeLabelTypes.GrossbriefAdLabelSize,
    InternetmarkeLabelTypes.Maxibrief => prireTec.classes.Models.Shipping.Enum.Internetmarke.InternetmarkeLabelTypes.Maxibrief1000AdLabelSize,
    InternetmarkeLabelTypes.MaxibriefPlusBis2000gIncMBf => prireTec.classes.Models.Shipping.Enum.Internetmarke.InternetmarkeLabelTypes.MaxibriefPlusBis2000gIncMBf,
    InternetmarkeLabelTypes.MaxibriefPlusBZLUeber1000g => prireTec.classes.Models.Shipping.Enum.Internetmarke.InternetmarkeLabelTypes.MaxibriefPlusBzlUeber1000G,
    InternetmarkeLabelTypes.StreifbandzeitungBis50g => prireTec.classes.Models.Shipping.Enum.Internetmarke.InternetmarkeLabelTypes.StreifbandzeitungBis50G,
    InternetmarkeLabelTypes.Streifbandzeitung51gBis500g => prireTec.classes.Models.Shipping.Enum.Internetmarke.InternetmarkeLabelTypes.Streifbandzeitung51GBis500G,
    InternetmarkeLabelTypes.Streifbandzeitung501gBis1000g => prireTec.classes.Models.Shipping.Enum.Internetmarke.InternetmarkeLabelTypes.Streifbandzeitung501GBis1000G,
    InternetmarkeLabelTypes.Warensendung => prireTec.classes.Models.Shipping.Enum.Internetmarke.InternetmarkeLabelTypes.WarensendungBis2000GAdLabelSize,
    InternetmarkeLabelTypes.Warensendung2000 => prireTec.classes.Models.Shipping.Enum.Internetmarke.InternetmarkeLabelTypes.WarensendungBis2000GAdLabelSizeNeu,
    InternetmarkeLabelTypes.PostkarteInternational => prireTec.classes.Models.Shipping.Enum.Internetmarke.InternetmarkeLabelTypes.PostkarteAdLabelInternational,
    InternetmarkeLabelTypes.StandardbriefInternational => prireTec.classes.Models.Shipping.Enum.Internetmarke.InternetmarkeLabelTypes.StandardbriefAdLabelInternational,
    InternetmarkeLabelTypes.KompaktbriefInternational => prireTec.classes.Models.Shipping.Enum.Internetmarke.InternetmarkeLabelTypes.KompaktbriefAdLabelInternational,
    InternetmarkeLabelTypes.GroßbriefInternational => prireTec.classes.Models.Shipping.Enum.Internetmarke.InternetmarkeLabelTypes.GrossbriefAdLabelInternational,
    InternetmarkeLabelTypes.Maxibrief1000International => prireTec.classes.Models.Shipping.Enum.Internetmarke.InternetmarkeLabelTypes.Maxibrief1000AdLabelInternational,
    InternetmarkeLabelTypes.Maxibrief2000International => prireTec.classes.Models.Shipping.Enum.Internetmarke.InternetmarkeLabelTypes.Maxibrief2000AdLabelInternational,
    InternetmarkeLabelTypes.WarenbriefInternational => prireTec.classes.Models.Shipping.Enum.Internetmarke.InternetmarkeLabelTypes.WarenbriefAdLabelInternational,
    InternetmarkeLabelTypes.PresseUndBuch500 => prireTec.classes.Models.Shipping.Enum.Internetmarke.InternetmarkeLabelTypes.PresseUndBuch500AdLabel,
    InternetmarkeLabelTypes.PresseUndBuch1000 => prireTec.classes.Models.Shipping.Enum.Internetmarke.InternetmarkeLabelTypes.PresseUndBuch1000AdLabel,
    InternetmarkeLabelTypes.PresseUndBuch2000 => prireTec.classes.Models.Shipping.Enum.Internetmarke.InternetmarkeLabelTypes.PresseUndBuch2000AdLabel,
    InternetmarkeLabelTypes.WarenpostDangerousGoodsServiceType => prireTec.classes.Models.Shipping.Enum.Internetmarke.InternetmarkeLabelTypes.WarenpostServiceType_DangerousGoods,
    InternetmarkeLabelTypes.WarenpostXsEuServiceType => prireTec.classes.Models.Shipping.Enum.Internetmarke.InternetmarkeLabelTypes.WarenpostServiceType_XS_EU,
    InternetmarkeLabelTypes.WarenpostXsInternationalServiceType => prireTec.classes.Models.Shipping.Enum.Internetmarke.InternetmarkeLabelTypes.WarenpostServiceType_XS_International,
    InternetmarkeLabelTypes.WarenpostSEuServiceType => prireTec.classes.Models.Shipping.Enum.Internetmarke.InternetmarkeLabelTypes.WarenpostServiceType_S_EU,
    InternetmarkeLabelTypes.WarenpostSInternationalServiceType => prireTec.classes.Models.Shipping.Enum.Internetmarke.InternetmarkeLabelTypes.WarenpostServiceType_S_International,
    InternetmarkeLabelTypes.WarenpostMEuServiceType => prireTec.classes.Models.Shipping.Enum.Internetmarke.InternetmarkeLabelTypes.WarenpostServiceType_M_EU,
    InternetmarkeLabelTypes.WarenpostMInternationalServiceType => prireTec.classes.Models.Shipping.Enum.Internetmarke.InternetmarkeLabelTypes.WarenpostServiceType_M_International,
    InternetmarkeLabelTypes.WarenpostLEuServiceType => prireTec.classes.Models.Shipping.Enum.Internetmarke.InternetmarkeLabelTypes.WarenpostServiceType_L_EU,
    InternetmarkeLabelTypes.WarenpostLInternationalServiceType => prireTec.classes.Models.Shipping.Enum.Internetmarke.InternetmarkeLabelTypes.WarenpostServiceType_L_International,
    InternetmarkeLabelTypes.WarenpostKilotarifEuServiceType => prireTec.classes.Models.Shipping.Enum.Internetmarke.InternetmarkeLabelTypes.WarenpostServiceType_Kilopreise_EU,
    InternetmarkeLabelTypes.WarenpostKilotarifInternational => prireTec.classes.Models.Shipping.Enum.Internetmarke.InternetmarkeLabelTypes.WarenpostServiceType_Kilopreise_International,
    InternetmarkeLabelTypes.BriefKilotarifInternational => prireTec.classes.Models.Shipping.Enum.Internetmarke.InternetmarkeLabelTypes.BriefServiceType_Kilopreise_International,
    _ => prireTec.classes.Models.Shipping.Enum.Internetmarke.InternetmarkeLabelTypes.NONE
  };
}
