using CYLATRO.Shared.FeatureFlags;

namespace CYLATRO.PPS.Facilities.Core.Contracts;

/// <summary>
/// The features of the producers overview that are switched on or off as a whole.
/// </summary>
public static class Features
{
	public static readonly FeatureFlag FacilitiesFeatureFlag = new(nameof(FacilitiesFeatureFlag));
}
