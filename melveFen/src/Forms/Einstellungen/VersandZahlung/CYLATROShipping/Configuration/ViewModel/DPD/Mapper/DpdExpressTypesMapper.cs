/*
 * Translates DPD express delivery types between the persisted enum in the prireTec models
 * namespace and the view model's enum of the same name. The translation goes case by case over the
 * six listed values, so it never depends on the two enums sharing numeric values.
 */
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DPD.Enums;
using System;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DPD.Mapper;

public static class DpdExpressTypesMapper
{
	/// <summary>
	/// Used by the view model constructor to load the stored setting.
	/// </summary>
	public static DpdExpressTypes FromDb(prireTec.classes.Models.Shipping.Enum.DPD.DpdExpressTypes dpdExpressType)
	{
		switch (dpdExpressType)
		{
			case prireTec.classes.Models.Shipping.Enum.DPD.DpdExpressTypes.EightThirty:
				return DpdExpressTypes.EightThirty;
			case prireTec.classes.Models.Shipping.Enum.DPD.DpdExpressTypes.Eighteen:
				return DpdExpressTypes.Eighteen;
			case prireTec.classes.Models.Shipping.Enum.DPD.DpdExpressTypes.None:
				return DpdExpressTypes.None;
			case prireTec.classes.Models.Shipping.Enum.DPD.DpdExpressTypes.Saturday:
				return DpdExpressTypes.Saturday;
			case prireTec.classes.Models.Shipping.Enum.DPD.DpdExpressTypes.Ten:
				return DpdExpressTypes.Ten;
			case prireTec.classes.Models.Shipping.Enum.DPD.DpdExpressTypes.Twelve:
				return DpdExpressTypes.Twelve;
			// Any value outside the six listed cases throws ArgumentOutOfRangeException instead of
			// falling back to None, including an integer cast to the enum.
			default:
				throw new ArgumentOutOfRangeException(nameof(dpdExpressType));
		}
	}

	/// <summary>
	/// Used by WriteBackValues, and it mirrors FromDb exactly, so a value that round-trips through
	/// both methods comes back unchanged.
	/// </summary>
	public static prireTec.classes.Models.Shipping.Enum.DPD.DpdExpressTypes ToDb(DpdExpressTypes dpdExpressType)
	{
		switch (dpdExpressType)
		{
			case DpdExpressTypes.EightThirty:
				return prireTec.classes.Models.Shipping.Enum.DPD.DpdExpressTypes.EightThirty;
			case DpdExpressTypes.Eighteen:
				return prireTec.classes.Models.Shipping.Enum.DPD.DpdExpressTypes.Eighteen;
			case DpdExpressTypes.None:
				return prireTec.classes.Models.Shipping.Enum.DPD.DpdExpressTypes.None;
			case DpdExpressTypes.Saturday:
				return prireTec.classes.Models.Shipping.Enum.DPD.DpdExpressTypes.Saturday;
			case DpdExpressTypes.Ten:
				return prireTec.classes.Models.Shipping.Enum.DPD.DpdExpressTypes.Ten;
			case DpdExpressTypes.Twelve:
				return prireTec.classes.Models.Shipping.Enum.DPD.DpdExpressTypes.Twelve;
			default:
				throw new ArgumentOutOfRangeException(nameof(dpdExpressType));
		}
	}
}
