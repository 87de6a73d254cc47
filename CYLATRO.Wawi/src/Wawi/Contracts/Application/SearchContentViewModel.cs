// Stand-in: the view model of the search page; the first commit does not hold this screen.
namespace CYLATRO.Wawi.Contracts.Application
{
    /// <summary>
    /// The search page, where a new browser tab opens.
    /// </summary>
    public class SearchContentViewModel
    {
    }
}
