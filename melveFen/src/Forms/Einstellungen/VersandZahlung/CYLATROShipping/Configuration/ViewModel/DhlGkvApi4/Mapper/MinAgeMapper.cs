/*
 * Translates the minimum age between the stored and UI enums, one to one for the three known
 * values. The stored NotSet corresponds to the UI None. Any other value throws
 * ArgumentOutOfRangeException in either direction.
 */
using System;
using DbMinAge = prireTec.classes.Models.Shipping.Enum.DhlGkvApi4.MinAge;
using UiMinAge = melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi4.Enums.IdentCheckMinAge;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi4.Mapper;

public static class MinAgeMapper
{
	public static UiMinAge FromDb(DbMinAge minAge)
	{
		return minAge switch
		{
			DbMinAge.NotSet => UiMinAge.None,
			DbMinAge.A16 => UiMinAge.A16,
			DbMinAge.A18 => UiMinAge.A18,
			_ => throw new ArgumentOutOfRangeException(nameof(minAge))
		};
	}

	public static DbMinAge ToDb(UiMinAge minAge)
	{
		return minAge switch
		{
			UiMinAge.None => DbMinAge.NotSet,
			UiMinAge.A16 => DbMinAge.A16,
			UiMinAge.A18 => DbMinAge.A18,
			_ => throw new ArgumentOutOfRangeException(nameof(minAge))
		};
	}
}
