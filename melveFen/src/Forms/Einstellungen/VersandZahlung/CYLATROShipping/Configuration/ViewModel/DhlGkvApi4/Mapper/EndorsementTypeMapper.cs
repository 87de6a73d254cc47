/*
 * Converts the endorsement type between the stored enum and the UI enum. Both directions know only
 * Return and Abandon and throw ArgumentOutOfRangeException for any other value. A member added to
 * either enum must therefore be added to both switches.
 */
using System;
using DbEndorsementType = prireTec.classes.Models.Shipping.Enum.DhlGkvApi4.EndorsementType;
using UiEndorsementType = melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi4.Enums.EndorsementType;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi4.Mapper;

public static class EndorsementTypeMapper
{
	public static DbEndorsementType ToDb(UiEndorsementType type)
	{
		return type switch
		{
			UiEndorsementType.Return => DbEndorsementType.Return,
			UiEndorsementType.Abandon => DbEndorsementType.Abandon,
			_ => throw new ArgumentOutOfRangeException(nameof(type))
		};
	}

	public static UiEndorsementType FromDb(DbEndorsementType type)
	{
		return type switch
		{
			DbEndorsementType.Return => UiEndorsementType.Return,
			DbEndorsementType.Abandon => UiEndorsementType.Abandon,
			_ => throw new ArgumentOutOfRangeException(nameof(type))
		};
	}
}
