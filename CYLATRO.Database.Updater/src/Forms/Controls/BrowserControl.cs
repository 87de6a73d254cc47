// Stand-in: the changelog browser of the update dialog; the first commit does not hold this control, and the vendor's changelog pages are not rebuilt.
using System.Windows.Forms;

namespace CYLATRO.Database.Updater.Forms.Controls
{
    /// <summary>
    /// Nennt die Versionen, deren Änderungen das Update einspielt.
    /// </summary>
    public class BrowserControl : UserControl
    {
        private readonly Label _lblChangelog = new Label { Dock = DockStyle.Fill, Name = "lblChangelog" };

        public BrowserControl()
        {
            Controls.Add(_lblChangelog);
        }

        public void NavigateToChangelogUrl(string vonVersion, string bisVersion)
        {
            _lblChangelog.Text = $"Änderungen von Version {vonVersion} bis {bisVersion}";
        }
    }
}
