using System;
using System.Windows.Input;

namespace CYLATRO.Mvvm.Command
{
    /// <summary>
    /// A command that can always run unless a subclass says otherwise.
    /// </summary>
    public abstract class CommandBase : ICommand
    {
        public event EventHandler CanExecuteChanged;

        public virtual bool CanExecute(object parameter)
        {
            return true;
        }

        public abstract void Execute(object parameter);
    }
}
