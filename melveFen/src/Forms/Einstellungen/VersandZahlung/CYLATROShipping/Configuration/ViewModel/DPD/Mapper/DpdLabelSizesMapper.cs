/*
 * Maps DPD label sizes between the persisted enum and the view model enum, covering only A4 and A6
 * by explicit name.
 */
using melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DPD.Enums;
using System;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DPD.Mapper;

public static class DpdLabelSizesMapper
{
	public static DpdLabelSizes FromDb(prireTec.classes.Models.Shipping.Enum.DPD.DpdLabelSizes dpdLabelSize)
	{
		switch (dpdLabelSize)
		{
			case prireTec.classes.Models.Shipping.Enum.DPD.DpdLabelSizes.A4:
				return DpdLabelSizes.A4;
			case prireTec.classes.Models.Shipping.Enum.DPD.DpdLabelSizes.A6:
				return DpdLabelSizes.A6;
			// Any other size throws ArgumentOutOfRangeException in both directions, so it is never
			// silently defaulted.
			default:
				throw new ArgumentOutOfRangeException(nameof(dpdLabelSize));
		}
	}

	public static prireTec.classes.Models.Shipping.Enum.DPD.DpdLabelSizes ToDb(DpdLabelSizes dpdLabelSize)
	{
		switch (dpdLabelSize)
		{
			case DpdLabelSizes.A4:
				return prireTec.classes.Models.Shipping.Enum.DPD.DpdLabelSizes.A4;
			case DpdLabelSizes.A6:
				return prireTec.classes.Models.Shipping.Enum.DPD.DpdLabelSizes.A6;
			default:
				throw new ArgumentOutOfRangeException(nameof(dpdLabelSize));
		}
	}
}
