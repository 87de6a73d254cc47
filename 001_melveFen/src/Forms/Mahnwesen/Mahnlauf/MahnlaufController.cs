// Stand-in: the dunning run and the creation of dunning letters; the first commit does not hold this screen.
using System.Windows.Forms;
using melveFen.Forms.Mahnwesen.OffenePosten;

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

        /// <summary>
        /// True when a dunning letter was created for the invoice; none is created here.
        /// </summary>
        public static bool CreateMahnung(int kRechnung, OffenePostenListView.ExportTyp exportTyp)
        {
            return false;
        }
    }
}
