using System;
using System.Linq;
using System.Windows.Forms;

namespace CYLATRO.Mvvm.Threading
{
    /// <summary>
    /// Runs work on the thread of the program's first open window; where no window is open, or the call comes from
    /// that thread, it runs at once.
    /// </summary>
    public class DispatcherService : IDispatcherService
    {
        public void Invoke(Action action, bool synchronous)
        {
            var window = Application.OpenForms.Cast<Form>().FirstOrDefault();
            if (window == null || !window.InvokeRequired)
            {
                action();
            }
            else if (synchronous)
            {
                window.Invoke(action);
            }
            else
            {
                window.BeginInvoke(action);
            }
        }

        public System.Threading.Tasks.Task InvokeAsync(Action action)
        {
            var ende = new System.Threading.Tasks.TaskCompletionSource<bool>();
            Invoke(() =>
            {
                try
                {
                    action();
                    ende.SetResult(true);
                }
                catch (Exception ex)
                {
                    ende.SetException(ex);
                }
            }, false);
            return ende.Task;
        }
    }
}
