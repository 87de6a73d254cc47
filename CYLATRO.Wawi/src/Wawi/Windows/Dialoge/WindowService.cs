using System;
using CYLATRO.Wawi.Windows.Contracts.Dialoge;

namespace CYLATRO.Wawi.Windows.Dialoge
{
    /// <summary>
    /// Opens the window of a view model: the window of its assembly that is the view for it
    /// (<see cref="CYLATRO.Wawi.Contracts.Mvcvm.View.IViewFor{TViewModel}"/>), the view model built by the container.
    /// </summary>
    public class WindowService : IWindowService
    {
        private readonly IServiceProvider _serviceProvider;

        public WindowService(IServiceProvider serviceProvider)
        {
            _serviceProvider = serviceProvider;
        }

        public IWindowBuilder<TViewModel> Builder<TViewModel>(object owner = null)
            where TViewModel : class
        {
            return new WindowBuilder<TViewModel>(_serviceProvider, owner);
        }
    }
}
