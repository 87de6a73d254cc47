namespace melveFen.Forms.KonfigurationsGruppen.Constants;

/// <summary>
/// Anzeigemodi für Konfigurationsgruppen und deren Preiskomponenten.
/// </summary>
internal static class ViewType
{
	/// <summary>
	/// Display modes numbered 0 to 3 as ints. These values are used for configuration groups and
	/// their price components.
	/// </summary>
	public const int Checkbox = 0;
	public const int Radio = 1;
	public const int Dropdown = 2;
	public const int DropdownMulti = 3;
}
