using System.Collections.Generic;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using melveFen.Classes.CppConnector;
using melveFen.WPF.Assistenten.ErstEinrichtung;

namespace melveFen.WPF
{
    /// <summary>
    /// Shows WPF views in WinForms windows, so that they open as dialogs over the WinForms main window.
    /// </summary>
    public class WpfHostController
    {
        private readonly List<Form> _hosts = new List<Form>();

        /// <summary>
        /// A window that holds the view, sized to it; not shown yet.
        /// </summary>
        public Form CreateHostWpfControl(UIElement view, string title, FormBorderStyle borderStyle, bool showInTaskbar,
            bool topMost)
        {
            var host = new Form
            {
                Text = title,
                FormBorderStyle = borderStyle,
                ShowInTaskbar = showInTaskbar,
                TopMost = topMost,
                StartPosition = FormStartPosition.CenterScreen,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink
            };
            host.Controls.Add(new ElementHost { Child = view, Dock = DockStyle.Fill, AutoSize = true });
            host.FormClosed += (sender, args) => _hosts.Remove(host);
            _hosts.Add(host);
            return host;
        }

        /// <summary>
        /// Stand-in: the first-run wizard; the first commit does not hold this screen. Opens a plain
        /// window titled with its name and mode.
        /// </summary>
        public static void OpenErstEinrichtungsAssistent(ErstEinrichtungAssistentModus modus)
        {
            var titel = "ErstEinrichtungsAssistent (" + modus + ")";
            using (var host = new WpfHostController().CreateHostWpfControl(
                       new System.Windows.Controls.TextBlock { Text = titel, Margin = new Thickness(40) }, titel,
                       FormBorderStyle.FixedDialog, true, false))
            {
                host.ShowDialog(CppConnector.Instance.MainWindow);
            }
        }

        /// <summary>
        /// Ends every open window of this controller with the given result.
        /// </summary>
        public void CloseHosts(DialogResult result)
        {
            foreach (var host in _hosts.ToArray())
            {
                host.DialogResult = result;
                host.Close();
            }
        }
    }
}
