// Stand-in: the dialog that sets up the standard warehouse; the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.ControllerClasses.DBTools
{
    public static class StandardlagerEinrichtenController
    {
        public static void Run()
        {
            using (var oFenster = new Form { Text = nameof(StandardlagerEinrichtenController) })
            {
                oFenster.ShowDialog();
            }
        }
    }
}
