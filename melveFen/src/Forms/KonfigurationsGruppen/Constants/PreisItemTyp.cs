namespace melveFen.Forms.KonfigurationsGruppen.Constants;

/// <summary>
/// Preisarten für Preispositionen bei Konfigurationspositionen.
/// </summary>
internal static class PreisItemTyp
{
	/// <summary>
	/// Stored as plain int codes: zero is an absolute amount and one is a percentage.
	/// </summary>
	public const int Betrag = 0;

	public const int Prozent = 1;
}
