// Stand-in: the dunning run; the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.Forms.Mahnwesen.Mahnlauf
{
    public static class MahnlaufController
    {
        public static void Run()
        {
            using (var form = new Form { Text = nameof(MahnlaufController) })
            {
                form.ShowDialog();
            }
        }
    }
}
