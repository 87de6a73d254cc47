// Stand-in: the controller of the goods receipt (it opens the form Wareneingang; preselecting articles it cannot hand on); the first commit does not hold this controller.
using System.Windows.Forms;

namespace melveFen.Forms.WarenLagerVerwaltung.Bestandsveraenderungen.Wareneingang
{
    public static class WareneingangController
    {
        public static void RunWareneingang()
        {
            if (Wareneingang.HatBenutzerRecht())
            {
                using (var oForm = new Wareneingang())
                {
                    oForm.ShowDialog();
                }
            }
        }

        /// <summary>
        /// True when goods were booked in for the article; nothing is booked here.
        /// </summary>
        public static bool RunWareneingangEdit(int kArtikel)
        {
            Show();
            return false;
        }

        /// <summary>
        /// cArtikel holds kArtikel values joined by commas, e.g. 12,15,20. True when goods were
        /// booked in; nothing is booked here.
        /// </summary>
        public static bool RunWareneingangEdit(string cArtikel)
        {
            Show();
            return false;
        }

        private static void Show()
        {
            using (var oForm = new Form { Text = nameof(WareneingangController) })
            {
                oForm.ShowDialog();
            }
        }
    }
}
