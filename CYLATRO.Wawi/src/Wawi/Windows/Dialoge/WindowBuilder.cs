using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using CYLATRO.Wawi.Contracts.Mvcvm.View;
using CYLATRO.Wawi.Style.Controls;
using CYLATRO.Wawi.Windows.Contracts.Dialoge;
using Microsoft.Extensions.DependencyInjection;
using ViewModelBase = CYLATRO.Mvvm.ViewModels.ViewModelBase;

namespace CYLATRO.Wawi.Windows.Dialoge
{
    /// <summary>
    /// Shows the window of <typeparamref name="TViewModel"/>: builds the view model, runs the init step and its load
    /// step, and, when the window is confirmed, its save step; the close step runs when the window is closed.
    /// </summary>
    public class WindowBuilder<TViewModel> : IWindowBuilder<TViewModel>
        where TViewModel : class
    {
        private readonly IServiceProvider _serviceProvider;
        private object _owner;
        private Func<TViewModel, Task> _init = _ => Task.CompletedTask;

        public WindowBuilder(IServiceProvider serviceProvider, object owner)
        {
            _serviceProvider = serviceProvider;
            _owner = owner;
        }

        public IWindowBuilder<TViewModel> InitFunc(Action<TViewModel> init)
        {
            _init = vm =>
            {
                init(vm);
                return Task.CompletedTask;
            };
            return this;
        }

        public IWindowBuilder<TViewModel> InitFunc(Func<TViewModel, Task> init)
        {
            _init = init;
            return this;
        }

        public IWindowBuilder<TViewModel> WithActiveWindowAsOwner()
        {
            _owner = Application.Current?.Windows.OfType<Window>().FirstOrDefault(w => w.IsActive);
            return this;
        }

        public async Task<WindowResult<TViewModel>> ShowAsync(ShowMode showMode, CancellationToken cancellationToken = default)
        {
            var viewModel = ActivatorUtilities.CreateInstance<TViewModel>(_serviceProvider);
            await _init(viewModel).ConfigureAwait(true);
            var baseViewModel = viewModel as ViewModelBase;
            if (baseViewModel != null)
            {
                await baseViewModel.InitializeAsync(cancellationToken).ConfigureAwait(true);
            }

            var window = CreateWindow(viewModel);
            if (showMode == ShowMode.MainWindowCenter)
            {
                window.Owner = Application.Current?.MainWindow;
                window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            }

            if (showMode == ShowMode.NonModal)
            {
                window.Closed += async (_, _) => await CloseAsync(baseViewModel, cancellationToken).ConfigureAwait(true);
                if (window is CylatroWindow cylatroWindow)
                {
                    // Confirmed: saved, then closed once the view model saved.
                    cylatroWindow.Confirmed += async (_, _) =>
                    {
                        if (baseViewModel == null || await baseViewModel.SaveAsync(cancellationToken).ConfigureAwait(true))
                        {
                            window.Close();
                        }
                    };
                }

                window.Show();
                return new WindowResult<TViewModel>(false, viewModel);
            }

            bool closedByViewModel = false;
            if (baseViewModel != null)
            {
                baseViewModel.WindowCloseRequested += (_, result) =>
                {
                    closedByViewModel = true;
                    window.DialogResult = result;
                };
            }

            bool confirmed = window.ShowDialog() == true;
            if (confirmed && !closedByViewModel && baseViewModel != null)
            {
                confirmed = await baseViewModel.SaveAsync(cancellationToken).ConfigureAwait(true);
            }

            await CloseAsync(baseViewModel, cancellationToken).ConfigureAwait(true);
            return new WindowResult<TViewModel>(confirmed, viewModel);
        }

        public Task ShowModeless(CancellationToken cancellationToken = default)
        {
            return ShowAsync(ShowMode.NonModal, cancellationToken);
        }

        public WindowResult<TViewModel> ShowModal()
        {
            var viewModel = ActivatorUtilities.CreateInstance<TViewModel>(_serviceProvider);
            var baseViewModel = viewModel as ViewModelBase;
            // The init and load steps may wait on the database: they run off the window's thread, which waits here.
            Task.Run(async () =>
            {
                await _init(viewModel).ConfigureAwait(false);
                if (baseViewModel != null)
                {
                    await baseViewModel.InitializeAsync().ConfigureAwait(false);
                }
            }).GetAwaiter().GetResult();

            bool confirmed = CreateWindow(viewModel).ShowDialog() == true;
            if (confirmed && baseViewModel != null)
            {
                confirmed = Task.Run(() => baseViewModel.SaveAsync()).GetAwaiter().GetResult();
            }

            if (baseViewModel != null)
            {
                Task.Run(() => baseViewModel.CloseAsync()).GetAwaiter().GetResult();
            }

            return new WindowResult<TViewModel>(confirmed, viewModel);
        }

        private Window CreateWindow(TViewModel viewModel)
        {
            var viewType = typeof(TViewModel).Assembly.GetTypes()
                .FirstOrDefault(t => typeof(Window).IsAssignableFrom(t) && typeof(IViewFor<TViewModel>).IsAssignableFrom(t))
                ?? throw new InvalidOperationException($"No window is the view for {typeof(TViewModel).Name}.");
            var window = (Window)Activator.CreateInstance(viewType);
            window.DataContext = viewModel;
            window.Owner = _owner as Window;
            if (viewModel is ViewModelBase baseViewModel)
            {
                // Closed without confirming: the view model may keep the window open (e.g. unsaved changes).
                window.Closing += (_, e) => e.Cancel = window.DialogResult != true && !baseViewModel.CancelAsync().GetAwaiter().GetResult();
            }

            return window;
        }

        private static Task CloseAsync(ViewModelBase viewModel, CancellationToken cancellationToken)
        {
            return viewModel == null ? Task.CompletedTask : viewModel.CloseAsync(cancellationToken);
        }
    }
}
