using CYLATRO.Wawi.Bereiche.Shared.Contracts.Menu;

namespace CYLATRO.PPS.Facilities.Contracts.Commands;

/// <summary>
/// The entries of the producers' menu in the production area.
/// </summary>
public static class FacilitiesMenu
{
	public static readonly MenuKey FacilitiesNodeMenuKey = new(nameof(FacilitiesNodeMenuKey));
}
