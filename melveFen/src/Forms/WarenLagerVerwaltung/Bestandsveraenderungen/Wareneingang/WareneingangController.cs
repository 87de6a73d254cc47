using System.Windows.Forms;

namespace melveFen.Forms.WarenLagerVerwaltung.Bestandsveraenderungen.Wareneingang
{
    /// <summary>
    /// Opens the goods receipt, for the logged-in user's right to book it.
    /// </summary>
    public static class WareneingangController
    {
        public static void RunWareneingang()
        {
            Run(new Wareneingang());
        }

        /// <summary>
        /// The goods receipt of a free article; true when goods were booked in.
        /// </summary>
        public static bool RunWareneingangEdit(int kArtikel)
        {
            return Run(new Wareneingang { kArtikel = kArtikel });
        }

        /// <summary>
        /// cArtikel holds kArtikel values joined by commas, e.g. 12,15,20. True when goods were booked in.
        /// </summary>
        public static bool RunWareneingangEdit(string cArtikel)
        {
            return Run(new Wareneingang { cArtikel = cArtikel });
        }

        private static bool Run(Wareneingang oForm)
        {
            using (oForm)
            {
                return Wareneingang.HatBenutzerRecht() && oForm.ShowDialog() == DialogResult.OK;
            }
        }
    }
}
