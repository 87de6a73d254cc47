/*
 * Converts Warenpost additional services between the persistence enum and the view-model enum of
 * the same name, pairing NONE with None, TrackedLabel with Tracked and SignedLabel with Signed.
 */
using System;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Internetmarke.Enums;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Internetmarke.Mapper;

public static class WarenpostAdditionalServicesMapper {
  /// <summary>
  /// Only the three listed members convert. Any unmatched value, such as an integer cast to the
  /// enum that names no member, throws ArgumentOutOfRangeException instead of mapping to None.
  /// </summary>
  public static WarenpostAdditionalServices FromDb(prireTec.classes.Models.Shipping.Enum.Internetmarke.WarenpostAdditionalServices warenpostAdditionalService) => warenpostAdditionalService switch {
    prireTec.classes.Models.Shipping.Enum.Internetmarke.WarenpostAdditionalServices.NONE => WarenpostAdditionalServices.None,
    prireTec.classes.Models.Shipping.Enum.Internetmarke.WarenpostAdditionalServices.TrackedLabel => WarenpostAdditionalServices.Tracked,
    prireTec.classes.Models.Shipping.Enum.Internetmarke.WarenpostAdditionalServices.SignedLabel => WarenpostAdditionalServices.Signed,
    _ => throw new ArgumentOutOfRangeException(nameof(warenpostAdditionalService))
  };

  /// <summary>
  /// Reverse of FromDb with the same three pairs. None is a real member here and maps to NONE, and
  /// anything else throws, so a new view-model member needs an arm in both methods.
  /// </summary>
  public static prireTec.classes.Models.Shipping.Enum.Internetmarke.WarenpostAdditionalServices ToDb(WarenpostAdditionalServices warenpostAdditionalService) => warenpostAdditionalService switch {
    WarenpostAdditionalServices.None => prireTec.classes.Models.Shipping.Enum.Internetmarke.WarenpostAdditionalServices.NONE,
    WarenpostAdditionalServices.Tracked => prireTec.classes.Models.Shipping.Enum.Internetmarke.WarenpostAdditionalServices.TrackedLabel,
    WarenpostAdditionalServices.Signed => prireTec.classes.Models.Shipping.Enum.Internetmarke.WarenpostAdditionalServices.SignedLabel,
    _ => throw new ArgumentOutOfRangeException(nameof(warenpostAdditionalService))
  };
}
