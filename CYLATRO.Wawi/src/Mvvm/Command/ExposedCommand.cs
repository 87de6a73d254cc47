using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Input;

namespace CYLATRO.Mvvm.Command
{
    /// <summary>
    /// A method of a view model marked with <see cref="ExposeAsCommandAttribute" />, as a command: running it calls the
    /// method, with the command parameter where the method takes one. It can run while the view model's method
    /// <c>Can&lt;Name&gt;</c>, where there is one, agrees; it asks again after each property change of the view model.
    /// </summary>
    public sealed class ExposedCommand : ICommand
    {
        private readonly object _viewModel;
        private readonly MethodInfo _method;
        private readonly MethodInfo _canMethod;

        public ExposedCommand(object viewModel, MethodInfo method)
        {
            _viewModel = viewModel;
            _method = method;
            _canMethod = viewModel.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)
                .FirstOrDefault(m => m.Name == "Can" + method.Name && m.ReturnType == typeof(bool) && m.GetParameters().Length <= 1);
            if (viewModel is INotifyPropertyChanged notifying)
            {
                notifying.PropertyChanged += (_, _) => CanExecuteChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            return _canMethod == null || (bool)Call(_canMethod, parameter);
        }

        public void Execute(object parameter)
        {
            Call(_method, parameter);
        }

        private object Call(MethodInfo method, object parameter)
        {
            try
            {
                return method.Invoke(_viewModel, method.GetParameters().Length == 0 ? new object[0] : new[] { parameter });
            }
            catch (TargetInvocationException ex) when (ex.InnerException != null)
            {
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }
        }
    }
}
