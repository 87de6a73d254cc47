// Stand-in: the developer tools; the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.Classes.Entwicklertools
{
    public static class EntwicklerToolsController
    {
        public static void Run()
        {
            using (var oFenster = new Form { Text = nameof(EntwicklerToolsController) })
            {
                oFenster.ShowDialog();
            }
        }
    }
}
