// Stand-in: the open items list of the dunning module; the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.Forms.Mahnwesen.OffenePosten
{
    public static class OffenePostenController
    {
        public static void Run()
        {
            using (var form = new Form { Text = nameof(OffenePostenController) })
            {
                form.ShowDialog();
            }
        }
    }
}
