/*
 * Converts the age-check setting between the persistence enum and the view-model enum of the same
 * name, with A16 and A18 as the only mapped members in either direction.
 */
using System;
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Internetmarke.Enums;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.Internetmarke.Mapper;

public static class InternetmarkeVisualCheckOfAgeTypesMapper {
  /// <summary>
  /// Any other value throws ArgumentOutOfRangeException with the parameter name as ParamName,
  /// including an integer cast to the enum that names no member. There is no none fallback as in
  /// the label type mapper, so callers must pass one of the two choices.
  /// </summary>
  public static InternetmarkeVisualCheckOfAgeTypes FromDb(prireTec.classes.Models.Shipping.Enum.Internetmarke.InternetmarkeVisualCheckOfAgeTypes internetmarkeVisualCheckOfAgeType) => internetmarkeVisualCheckOfAgeType switch {
    prireTec.classes.Models.Shipping.Enum.Internetmarke.InternetmarkeVisualCheckOfAgeTypes.A16 => InternetmarkeVisualCheckOfAgeTypes.A16,
    prireTec.classes.Models.Shipping.Enum.Internetmarke.InternetmarkeVisualCheckOfAgeTypes.A18 => InternetmarkeVisualCheckOfAgeTypes.A18,
    _ => throw new ArgumentOutOfRangeException(nameof(internetmarkeVisualCheckOfAgeType))
  };

  /// <summary>
  /// Mirrors FromDb with the same two pairs, so FromDb(ToDb(x)) returns x for A16 and A18, and any
  /// other value throws.
  /// </summary>
  public static prireTec.classes.Models.Shipping.Enum.Internetmarke.InternetmarkeVisualCheckOfAgeTypes ToDb(InternetmarkeVisualCheckOfAgeTypes internetmarkeVisualCheckOfAgeType) => internetmarkeVisualCheckOfAgeType switch {
    InternetmarkeVisualCheckOfAgeTypes.A16 => prireTec.classes.Models.Shipping.Enum.Internetmarke.InternetmarkeVisualCheckOfAgeTypes.A16,
    InternetmarkeVisualCheckOfAgeTypes.A18 => prireTec.classes.Models.Shipping.Enum.Internetmarke.InternetmarkeVisualCheckOfAgeTypes.A18,
    _ => throw new ArgumentOutOfRangeException(nameof(internetmarkeVisualCheckOfAgeType))
  };
}
