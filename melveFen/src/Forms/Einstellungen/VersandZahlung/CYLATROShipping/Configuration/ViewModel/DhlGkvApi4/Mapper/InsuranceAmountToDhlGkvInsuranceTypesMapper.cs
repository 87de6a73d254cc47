/*
 * Picks the insurance tier from a decimal amount, for storage or for display. Exactly 25000 gives
 * UpTo25000. Every other amount, such as 0, 2500 or 30000, gives UpTo2500.
 */
using System;
using DbDhlGkvInsuranceTypes = prireTec.classes.Models.Shipping.Enum.DhlGkvApi4.DhlGkvInsuranceTypes;
using UiDhlGkvInsuranceTypes = melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi4.Enums.DhlGkvInsuranceTypes;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi4.Mapper;

public static class InsuranceAmountToDhlGkvInsuranceTypesMapper
{
	public static DbDhlGkvInsuranceTypes ToDb(decimal amount)
	{
		// This is an equality test, not a threshold: 24999.99 falls through to UpTo2500.
		if (amount == 25000)
		{
			return DbDhlGkvInsuranceTypes.UpTo25000;
		}

		return DbDhlGkvInsuranceTypes.UpTo2500;
	}

	public static UiDhlGkvInsuranceTypes FromDb(decimal amount)
	{
		if (amount == 25000)
		{
			return UiDhlGkvInsuranceTypes.UpTo25000;
		}

		return UiDhlGkvInsuranceTypes.UpTo2500;
	}
}
