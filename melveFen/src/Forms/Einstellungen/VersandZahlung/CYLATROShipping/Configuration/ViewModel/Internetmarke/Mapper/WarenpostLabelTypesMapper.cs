/*
 * Converts the Warenpost label type between the persistence enum and the view-model enum of the
 * same name; Internetmarke and HarmonizedLabel keep their names on both sides.
 */
using System;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Internetmarke.Enums;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Internetmarke.Mapper;

public static class WarenpostLabelTypesMapper {
  /// <summary>
  /// There is no none case: any value other than the two listed members throws
  /// ArgumentOutOfRangeException named after warenpostLabelSize.
  /// </summary>
  public static WarenpostLabelTypes FromDb(prireTec.classes.Models.Shipping.Enum.Internetmarke.WarenpostLabelTypes warenpostLabelSize) => warenpostLabelSize switch {
    prireTec.classes.Models.Shipping.Enum.Internetmarke.WarenpostLabelTypes.Internetmarke => WarenpostLabelTypes.Internetmarke,
    prireTec.classes.Models.Shipping.Enum.Internetmarke.WarenpostLabelTypes.HarmonizedLabel => WarenpostLabelTypes.HarmonizedLabel,
    _ => throw new ArgumentOutOfRangeException(nameof(warenpostLabelSize))
  };

  /// <summary>
  /// Mirrors FromDb, so each of the two members survives a round trip unchanged and any other value
  /// throws.
  /// </summary>
  public static prireTec.classes.Models.Shipping.Enum.Internetmarke.WarenpostLabelTypes ToDb(WarenpostLabelTypes warenpostLabelSize) => warenpostLabelSize switch {
    WarenpostLabelTypes.Internetmarke => prireTec.classes.Models.Shipping.Enum.Internetmarke.WarenpostLabelTypes.Internetmarke,
    WarenpostLabelTypes.HarmonizedLabel => prireTec.classes.Models.Shipping.Enum.Internetmarke.WarenpostLabelTypes.HarmonizedLabel,
    _ => throw new ArgumentOutOfRangeException(nameof(warenpostLabelSize))
  };
}
