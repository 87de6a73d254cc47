// Stand-in: the dunning history of one invoice; the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.Forms.Mahnwesen.Mahnhistorie
{
    public static class MahnhistorieControler
    {
        public static void Run(int kRechnung)
        {
            using (var form = new Form { Text = nameof(MahnhistorieControler) })
            {
                form.ShowDialog();
            }
        }
    }
}
