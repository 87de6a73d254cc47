// Stand-in: the production area of the desktop program; the first commit does not hold this screen. It opens a plain
// window titled with the content's name, showing the content's view.
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using CYLATRO.Wawi.Produktion.Contracts.Services;
using CYLATRO.Wawi.Windows;
using Microsoft.Extensions.DependencyInjection;
using ViewModelBase = CYLATRO.Mvvm.ViewModels.ViewModelBase;

namespace CYLATRO.Wawi.Produktion.Services
{
    public class ProductionAreaUiService : IProductionAreaUiService
    {
        private readonly IServiceProvider _serviceProvider;

        public ProductionAreaUiService(IServiceProvider serviceProvider)
        {
            _serviceProvider = serviceProvider;
        }

        /// <summary>
        /// Makes the content view model through the container, loads it and shows its view.
        /// </summary>
        public async Task OpenContentAreaAsync<TViewModel>(Action onNavigating, Action onNavigationCompleting, CancellationToken cancellationToken)
            where TViewModel : class
        {
            onNavigating?.Invoke();
            var viewModel = ActivatorUtilities.GetServiceOrCreateInstance<TViewModel>(_serviceProvider);
            new Window { Title = typeof(TViewModel).Name, Content = ContentView.For(viewModel) }.Show();
            if (viewModel is ViewModelBase loading)
            {
                await loading.InitializeAsync(cancellationToken).ConfigureAwait(true);
            }

            onNavigationCompleting?.Invoke();
        }

        // Stand-in: the new shell, which navigates by these addresses, is not in this build; the address names the area.
        public Uri GetAreaNavigationUri() => new Uri("http://localhost/ProductionAreaNavigationTarget");
    }
}
