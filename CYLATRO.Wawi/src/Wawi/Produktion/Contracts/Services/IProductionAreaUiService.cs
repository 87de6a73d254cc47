using System;
using System.Threading;
using System.Threading.Tasks;

namespace CYLATRO.Wawi.Produktion.Contracts.Services
{
    /// <summary>
    /// The production area of the desktop program, which shows one content at a time.
    /// </summary>
    public interface IProductionAreaUiService
    {
        /// <summary>
        /// Shows the content of <typeparamref name="TViewModel" />; <paramref name="onNavigating" /> runs before, and
        /// <paramref name="onNavigationCompleting" /> after, when given.
        /// </summary>
        Task OpenContentAreaAsync<TViewModel>(Action onNavigating, Action onNavigationCompleting, CancellationToken cancellationToken)
            where TViewModel : class;

        /// <summary>The navigation address of the production area in the new shell.</summary>
        Uri GetAreaNavigationUri();
    }
}
