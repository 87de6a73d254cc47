using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace CYLATRO.Shared.Threading
{
    /// <summary>
    /// Runs work on the UI thread: the thread of the program's open windows; where none is open, or on that thread, it
    /// runs right away.
    /// </summary>
    public static class ExecuteAction
    {
        public static void OnUIThread(Action action)
        {
            OnUIThreadAsync(() =>
            {
                action();
                return true;
            }).GetAwaiter().GetResult();
        }

        public static Task<T> OnUIThreadAsync<T>(Func<T> func)
        {
            try
            {
                Form form = System.Windows.Forms.Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.IsHandleCreated);
                return Task.FromResult(form != null && form.InvokeRequired ? (T)form.Invoke(func) : func());
            }
            catch (Exception exception)
            {
                return Task.FromException<T>(exception);
            }
        }
    }
}
