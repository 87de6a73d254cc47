/*
 * Maps the PersonenbezogeneZustellvorgaben type between the stored enum and the UI enum of the
 * same name. IdentCheck, Alterssichtpruefung, PersoenlicheUebergabe and EmpfaengerUnterschrift
 * each map to their namesake. Anything else throws ArgumentOutOfRangeException.
 */
using System;
using DbPersonenbezogeneZustellvorgabenType = prireTec.classes.Models.Shipping.Enum.DhlGkvApi4.PersonenbezogeneZustellvorgabenType;
using UiPersonenbezogeneZustellvorgabenType = melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi4.Enums.PersonenbezogeneZustellvorgabenType;

namespace melveFen.Forms.Einstellungen.VersandZahlung.CYLATROShipping.Configuration.ViewModel.DhlGkvApi4.Mapper;

public static class PersonenbezogeneZustellvorgabenTypeMapper
{
	/// <summary>
	/// This is the UI-to-storage direction. A value outside the four cases, such as an undefined
	/// integer cast to the enum, throws instead of storing a default.
	/// </summary>
	public static DbPersonenbezogeneZustellvorgabenType ToDb(UiPersonenbezogeneZustellvorgabenType type)
	{
		return type switch
		{
			UiPersonenbezogeneZustellvorgabenType.IdentCheck => DbPersonenbezogeneZustellvorgabenType.IdentCheck,
			UiPersonenbezogeneZustellvorgabenType.Alterssichtpruefung => DbPersonenbezogeneZustellvorgabenType.Alterssichtpruefung,
			UiPersonenbezogeneZustellvorgabenType.PersoenlicheUebergabe => DbPersonenbezogeneZustellvorgabenType.PersoenlicheUebergabe,
			UiPersonenbezogeneZustellvorgabenType.EmpfaengerUnterschrift => DbPersonenbezogeneZustellvorgabenType.EmpfaengerUnterschrift,
			_ => throw new ArgumentOutOfRangeException(nameof(type))
		};
	}

	/// <summary>
	/// This is the storage-to-UI direction. A stored value outside the four known members throws
	/// here, so reading such a configuration fails instead of falling back to IdentCheck.
	/// </summary>
	public static UiPersonenbezogeneZustellvorgabenType FromDb(DbPersonenbezogeneZustellvorgabenType type)
	{
		return type switch
		{
			DbPersonenbezogeneZustellvorgabenType.IdentCheck => UiPersonenbezogeneZustellvorgabenType.IdentCheck,
			DbPersonenbezogeneZustellvorgabenType.Alterssichtpruefung => UiPersonenbezogeneZustellvorgabenType.Alterssichtpruefung,
			DbPersonenbezogeneZustellvorgabenType.PersoenlicheUebergabe => UiPersonenbezogeneZustellvorgabenType.PersoenlicheUebergabe,
			DbPersonenbezogeneZustellvorgabenType.EmpfaengerUnterschrift => UiPersonenbezogeneZustellvorgabenType.EmpfaengerUnterschrift,
			_ => throw new ArgumentOutOfRangeException(nameof(type))
		};
	}
}
