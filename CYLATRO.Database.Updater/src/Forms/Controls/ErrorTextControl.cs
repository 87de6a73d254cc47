using System.Windows.Forms;

namespace CYLATRO.Database.Updater.Forms.Controls
{
    /// <summary>
    /// Zeigt die Fehler des Updates an: eine Registerkarte je Mandant mit dem Fehlertext.
    /// </summary>
    public class ErrorTextControl : UserControl
    {
        private readonly TabControl _tabControl;

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="ErrorTextControl" />-Klasse.
        /// </summary>
        public ErrorTextControl()
        {
            _tabControl = new TabControl { Dock = DockStyle.Fill, Name = "tabControlMandanten" };
            Controls.Add(_tabControl);
        }

        /// <summary>
        /// Legt die Registerkarte des Mandanten an; eine vorhandene bleibt.
        /// </summary>
        public void AddTabPage(string mandant)
        {
            if (_tabControl.TabPages.ContainsKey(mandant))
            {
                return;
            }

            var tabPage = new TabPage(mandant) { Name = mandant };
            tabPage.Controls.Add(new RichTextBox { Dock = DockStyle.Fill, ReadOnly = true, Name = "rtb" });
            _tabControl.TabPages.Add(tabPage);
        }

        /// <summary>
        /// Setzt den Fehlertext auf der Registerkarte des Mandanten, die dafür angelegt wird, wo sie fehlt.
        /// </summary>
        public void SetTextToRtb(string mandant, string message)
        {
            AddTabPage(mandant);
            _tabControl.TabPages[mandant].Controls["rtb"].Text = message;
        }
    }
}
