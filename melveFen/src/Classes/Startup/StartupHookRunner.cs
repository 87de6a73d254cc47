using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using CYLATRO.Shared.Threading;

namespace melveFen.Classes.Startup
{
    /// <summary>
    /// Runs the start-up hooks registered in the container once a user has logged in, in the order of their
    /// <see cref="IStartupHook.SortOrder"/>: a hook without worker runs right away, and then the action it hands back;
    /// the hooks with worker run one after the other on a worker thread, the action each hands back on the UI thread.
    /// A hook that fails is traced and the others still run.
    /// </summary>
    public class StartupHookRunner
    {
        private readonly IList<IStartupHook> _hooks;

        public StartupHookRunner(IEnumerable<IStartupHook> hooks)
        {
            _hooks = hooks.OrderBy(hook => hook.SortOrder).ToList();
        }

        /// <summary>
        /// Runs the hooks; the task ends when the hooks with worker are done.
        /// </summary>
        public Task RunAtLogin()
        {
            foreach (IStartupHook hook in _hooks.Where(hook => !hook.StartWithWorker))
            {
                Ausfuehren(hook, action => action());
            }

            List<IStartupHook> mitWorker = _hooks.Where(hook => hook.StartWithWorker).ToList();
            return Task.Run(() =>
            {
                foreach (IStartupHook hook in mitWorker)
                {
                    Ausfuehren(hook, ExecuteAction.OnUIThread);
                }
            });
        }

        private static void Ausfuehren(IStartupHook hook, Action<Action> danach)
        {
            try
            {
                Action action = hook.Run();
                if (action != null)
                {
                    danach(action);
                }
            }
            catch (Exception exception)
            {
                Trace.TraceError("Start-up hook {0} failed: {1}", hook.GetType().Name, exception);
            }
        }
    }
}
