// Stand-in: the tax keys' management; the first commit does not hold this screen.
using System.Windows.Forms;
using melveFen.Classes.CppConnector;

namespace melveFen.Forms.Steuerverwaltung
{
    public class Steuerschluesselverwaltung : Form
    {
        public Steuerschluesselverwaltung()
        {
            Text = nameof(Steuerschluesselverwaltung);
        }

        /// <summary>Opens the dialog over the main window and returns when it is closed.</summary>
        public static void Run()
        {
            using (var oDialog = new Steuerschluesselverwaltung())
            {
                oDialog.ShowDialog(CppConnector.Instance.MainWindow);
            }
        }
    }
}
