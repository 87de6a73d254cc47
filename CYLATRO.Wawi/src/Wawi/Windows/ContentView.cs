using System;
using System.Linq;
using System.Windows;
using CYLATRO.Wawi.Contracts.Mvcvm.View;

namespace CYLATRO.Wawi.Windows
{
    /// <summary>
    /// Finds the view of a content view model: the control of the view model's assembly that is
    /// <see cref="IViewFor{TViewModel}" /> it, with the view model as its data context.
    /// </summary>
    internal static class ContentView
    {
        /// <summary>
        /// The view of <paramref name="viewModel" />; the view model itself where its assembly holds no view for it.
        /// </summary>
        public static object For(object viewModel)
        {
            if (viewModel == null)
            {
                return null;
            }

            var viewFor = typeof(IViewFor<>).MakeGenericType(viewModel.GetType());
            var viewType = viewModel.GetType().Assembly.GetTypes()
                .FirstOrDefault(t => typeof(FrameworkElement).IsAssignableFrom(t) && !typeof(Window).IsAssignableFrom(t) && viewFor.IsAssignableFrom(t));
            if (viewType == null)
            {
                return viewModel;
            }

            var view = (FrameworkElement)Activator.CreateInstance(viewType);
            view.DataContext = viewModel;
            return view;
        }
    }
}
