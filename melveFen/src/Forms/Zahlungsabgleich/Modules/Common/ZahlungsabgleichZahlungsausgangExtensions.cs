using melveFen.Forms.Zahlungsabgleich.Interfaces;

namespace melveFen.Forms.Zahlungsabgleich.Modules.Common;

/// <summary>
/// ZahlungsabgleichZahlungsausgang - Erweiterungsmethoden
/// </summary>
internal static class ZahlungsabgleichZahlungsausgangExtensions
{
	/// <summary>
	/// Liefert den aktuellen Status als Text
	/// </summary>
	/// <param name="zahlungsausgang">Der Zahlungsausgang</param>
	/// <returns>
	/// Textrepräsentation des aktuellen Zahlungsausgang.
	/// </returns>
	public static string GetStatusText(this IZahlungsabgleichZahlungsausgang zahlungsausgang)
	{
		// The text depends on GetStatus; the Ausgefuehrt status also reuses Buchungsdatum as the
		// release date.
		switch (zahlungsausgang.GetStatus())
		{
			case ZahlungsabgleichZahlungsausgangStatus.NichtFreigegeben:
				return "Nicht freigegeben";
			case ZahlungsabgleichZahlungsausgangStatus.Freigegeben:
				return $"Freigegeben am {zahlungsausgang.Buchungsdatum:D}";
			case ZahlungsabgleichZahlungsausgangStatus.Ausgefuehrt:
				return $"Freigegeben am {zahlungsausgang.Buchungsdatum:D} und bestätigt";
			case ZahlungsabgleichZahlungsausgangStatus.Fehlerhaft:
				return $"Fehlerhaft: {zahlungsausgang.Fehler} vom {zahlungsausgang.Fehlerdatum:D}";
			default:
				return "Unbekannt";
		}
	}

	/// <summary>
	/// Liefert den Zahlungsausgang Status
	/// </summary>
	/// <param name="zahlungsausgang">Der Zahlungsausgang</param>
	/// <returns>
	/// Der Zahlungsausgang Status
	/// </returns>
	internal static ZahlungsabgleichZahlungsausgangStatus GetStatus(this IZahlungsabgleichZahlungsausgang zahlungsausgang)
	{
		// A booking date wins over an error date: an outgoing payment with both is reported as
		// released or executed, not as failed.
		if (zahlungsausgang.Buchungsdatum != null)
			return zahlungsausgang.ZahlungsabgleichUmsatzAusgangId.GetValueOrDefault() == default
				? ZahlungsabgleichZahlungsausgangStatus.Freigegeben
				: ZahlungsabgleichZahlungsausgangStatus.Ausgefuehrt;

		return zahlungsausgang.Fehlerdatum != null
			? ZahlungsabgleichZahlungsausgangStatus.Fehlerhaft
			: ZahlungsabgleichZahlungsausgangStatus.NichtFreigegeben;
	}

	/// <summary>
	/// Prüft ob der angegebene Zahlungsausgang nur gelesen werden kann
	/// </summary>
	/// <param name="zahlungsausgang">Der Zahlungsausgang</param>
	/// <returns>
	///   <c>true</c> wenn der Zahlungsausgang nur gelesen, andernfalls, <c>false</c>.
	/// </returns>
	internal static bool IsReadOnly(this IZahlungsabgleichZahlungsausgang zahlungsausgang)
	{
		// Only unreleased or failed payments can be edited; any unknown status counts as
		// read-only.
		switch (zahlungsausgang.GetStatus())
		{
			case ZahlungsabgleichZahlungsausgangStatus.NichtFreigegeben:
			case ZahlungsabgleichZahlungsausgangStatus.Fehlerhaft:
				return false;
			default:
			case ZahlungsabgleichZahlungsausgangStatus.Freigegeben:
			case ZahlungsabgleichZahlungsausgangStatus.Ausgefuehrt:
				return true;
		}
	}
}
