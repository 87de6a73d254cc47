// Stand-in: the production area of the desktop program; the first commit does not hold this screen. It opens a plain
// window titled with the content's name.
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using CYLATRO.Wawi.Produktion.Contracts.Services;

namespace CYLATRO.Wawi.Produktion.Services
{
    public class ProductionAreaUiService : IProductionAreaUiService
    {
        public Task OpenContentAreaAsync<TViewModel>(Action onNavigating, Action onNavigationCompleting, CancellationToken cancellationToken)
            where TViewModel : class
        {
            onNavigating?.Invoke();
            new Window { Title = typeof(TViewModel).Name }.Show();
            onNavigationCompleting?.Invoke();
            return Task.CompletedTask;
        }
    }
}
