using System;

namespace CYLATRO.Mvvm.Command.DelegateCommands
{
    /// <summary>
    /// A <see cref="Command.DelegateCommand" /> whose action hands an exception to <c>exceptionHandler</c> when one is
    /// given.
    /// </summary>
    public class DelegateCommand : Command.DelegateCommand
    {
        public DelegateCommand(Action execute, Func<bool> canExecute, Action<Exception> exceptionHandler)
            : base(() => Ausfuehren(execute, exceptionHandler), canExecute)
        {
        }

        private static void Ausfuehren(Action execute, Action<Exception> exceptionHandler)
        {
            try
            {
                execute();
            }
            catch (Exception ex) when (exceptionHandler != null)
            {
                exceptionHandler(ex);
            }
        }
    }
}
