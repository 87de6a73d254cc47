// Stand-in: the tax management (tax zones, their countries and rates, the firms' tax settings); the first commit holds only its view models (ViewModels/SteuerverwaltungSteuereinstellungenViewModel*, which wait on it) and texts, not the screen.
using System.Windows.Forms;
using melveFen.Classes.CppConnector;

namespace melveFen.Forms.Steuerverwaltung
{
    public class Steuerverwaltung : Form
    {
        public Steuerverwaltung()
        {
            Text = nameof(Steuerverwaltung);
        }

        /// <summary>Opens the dialog over the main window and returns when it is closed.</summary>
        public static void Run()
        {
            using (var oDialog = new Steuerverwaltung())
            {
                oDialog.ShowDialog(CppConnector.Instance.MainWindow);
            }
        }
    }
}
