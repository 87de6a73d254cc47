// Stand-in: the dunning level configuration; the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.Forms.Mahnwesen.Mahnstufen
{
    public static class MahnstufenKonfigurationController
    {
        public static void Run()
        {
            using (var form = new Form { Text = nameof(MahnstufenKonfigurationController) })
            {
                form.ShowDialog();
            }
        }
    }
}
