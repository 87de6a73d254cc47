/*
 * Runs an asynchronous action as a command whose CanExecute reports false while a run is in
 * progress. It raises CanExecuteChanged when a run starts and when it ends, so bound controls
 * disable and re-enable.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;

namespace CYLATRO.Mvvm.Command
{
    /// <summary>
    /// A command that runs an asynchronous action, where its condition allows; it cannot run again while it runs.
    /// </summary>
    public class AsyncCommand : ICommand
    {
        private readonly Func<CancellationToken, Task> _execute;
        private readonly Func<bool> _canExecute;
        private bool _isRunning;

        public AsyncCommand(Func<CancellationToken, Task> execute, Func<bool> canExecute = null)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            return !_isRunning && (_canExecute == null || _canExecute());
        }

        public async void Execute(object parameter)
        {
            // ConfigureAwait(true) resumes on the caller's context, so the CanExecuteChanged of
            // the finally block is raised there, for example on the UI thread.
            await ExecuteAsync(CancellationToken.None).ConfigureAwait(true);
        }

        public async Task ExecuteAsync(CancellationToken cancellationToken)
        {
            // Set before the first await, so a control asking CanExecute right after the click
            // already sees false.
            _isRunning = true;
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
            try
            {
                await _execute(cancellationToken).ConfigureAwait(true);
            }
            finally
            {
                // The finally resets the flag even when the action throws; otherwise the command
                // would stay disabled.
                _isRunning = false;
                CanExecuteChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
