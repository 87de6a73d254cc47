using System;
using System.Windows.Forms;

namespace privaNix
{
    public static class ControlExtensions
    {
        /// <summary>
        /// Runs the action on the thread of the control: directly when called there, else through Invoke.
        /// </summary>
        public static void InvokeIfRequired(this Control control, Action action)
        {
            if (control.InvokeRequired)
            {
                control.Invoke(action);
            }
            else
            {
                action();
            }
        }
    }
}
