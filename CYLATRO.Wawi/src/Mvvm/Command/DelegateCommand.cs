/*
 * Runs a plain action as a command. Execute ignores its parameter and does not check the condition
 * itself.
 */
using System;
using System.Windows.Input;

namespace CYLATRO.Mvvm.Command
{
    /// <summary>
    /// A command that runs an action, where its condition allows.
    /// </summary>
    public class DelegateCommand : ICommand
    {
        private readonly Action _execute;
        private readonly Func<bool> _canExecute;

        public DelegateCommand(Action execute, Func<bool> canExecute = null)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            return _canExecute == null || _canExecute();
        }

        public void Execute(object parameter)
        {
            _execute();
        }

        /// <summary>
        /// The command does not watch what the condition reads, so its owner calls this when that
        /// changes, and bound controls then ask CanExecute again.
        /// </summary>
        public void RaiseCanExecuteChanged()
        {
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
