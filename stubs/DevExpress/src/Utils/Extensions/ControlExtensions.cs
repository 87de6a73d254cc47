// Stand-in for DevExpress.Utils.Extensions.ControlExtensions (DevExpress utilities): adds a child control to a WinForms control.
using System.Windows.Forms;

namespace DevExpress.Utils.Extensions
{
    public static class ControlExtensions
    {
        /// <summary>Adds <paramref name="control"/> to the children of <paramref name="parent"/>.</summary>
        public static void AddControl(this Control parent, Control control)
        {
            parent.Controls.Add(control);
        }
    }
}
