// Stand-in: the view model of the producers overview; the first commit does not hold this screen.
namespace CYLATRO.PPS.Facilities.ViewModels;

/// <summary>
/// The overview of the manufacturing partners.
/// </summary>
public class ProducersOverviewViewModel
{
}
