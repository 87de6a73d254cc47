// Stand-in: the goods receipt archive; the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.Forms.Wareneingangsarchiv
{
    /// <summary>
    /// The goods receipt archive.
    /// </summary>
    public static class Wareneingangsarchiv
    {
        /// <summary>
        /// Opens the dialog and returns when it is closed.
        /// </summary>
        public static void Run()
        {
            using var frm = new Form { Text = nameof(Wareneingangsarchiv) };
            frm.ShowDialog();
        }
    }
}
