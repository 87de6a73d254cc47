using System;
using System.Windows.Input;

namespace CYLATRO.Mvvm.Command.DelegateCommands
{
    /// <summary>
    /// A command that runs <c>execute</c> when <c>canExecute</c> (if given) allows it; an exception of
    /// <c>execute</c> goes to <c>exceptionHandler</c> when one is given.
    /// </summary>
    public class DelegateCommand : ICommand
    {
        private readonly Action _execute;
        private readonly Func<bool> _canExecute;
        private readonly Action<Exception> _exceptionHandler;

        public DelegateCommand(Action execute, Func<bool> canExecute, Action<Exception> exceptionHandler)
        {
            _execute = execute;
            _canExecute = canExecute;
            _exceptionHandler = exceptionHandler;
        }

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public bool CanExecute(object parameter)
        {
            return _canExecute == null || _canExecute();
        }

        public void Execute(object parameter)
        {
            try
            {
                _execute();
            }
            catch (Exception ex) when (_exceptionHandler != null)
            {
                _exceptionHandler(ex);
            }
        }
    }
}
