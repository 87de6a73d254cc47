// Stand-in: the tax classes' management; the first commit does not hold this screen.
using System.Windows.Forms;
using melveFen.Classes.CppConnector;

namespace melveFen.Forms.Steuerverwaltung
{
    public class Steuerklassenverwaltung : Form
    {
        public Steuerklassenverwaltung()
        {
            Text = nameof(Steuerklassenverwaltung);
        }

        /// <summary>Opens the dialog over the main window and returns when it is closed.</summary>
        public static void Run()
        {
            using (var oDialog = new Steuerklassenverwaltung())
            {
                oDialog.ShowDialog(CppConnector.Instance.MainWindow);
            }
        }
    }
}
