using System.Collections.Generic;
using CYLATRO.Infrastructure.Navigation;

namespace CYLATRO.Wawi.Contracts.Application
{
    /// <summary>
    /// The browser of the desktop program: one navigator a tab.
    /// </summary>
    public interface IBrowserViewModel
    {
        IReadOnlyList<INavigatorViewModel> ActiveNavigators { get; }
    }
}
