// Stand-in: the return reason settings; the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.Classes.Retouren.Einstellungen
{
    public static class RetoureRueckgabegrundController
    {
        public static void Run()
        {
            using (var form = new Form { Text = nameof(RetoureRueckgabegrundController) })
            {
                form.ShowDialog();
            }
        }
    }
}
