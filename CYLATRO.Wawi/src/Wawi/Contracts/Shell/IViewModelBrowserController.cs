using System;
using System.Threading.Tasks;
using CYLATRO.Infrastructure.Navigation;

namespace CYLATRO.Wawi.Contracts.Shell
{
    /// <summary>
    /// Leads the shell to the view that a navigation address names.
    /// </summary>
    public interface IViewModelBrowserController
    {
        /// <summary>Shows the view of the address, opened with the parameters; the task ends when it has the focus.</summary>
        Task FocusAsync(Uri navigationUri, NavigationParameters parameters);
    }
}
