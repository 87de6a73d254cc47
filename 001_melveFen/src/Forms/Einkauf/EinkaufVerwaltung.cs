// Stand-in: the supplier management that the host embeds; the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.Forms.Einkauf
{
    public class EinkaufVerwaltung : Form
    {
        public EinkaufVerwaltung()
        {
            Text = nameof(EinkaufVerwaltung);
        }

        /// <summary>
        /// Lets the form be shown embedded: no minimum size, normal state and no border.
        /// </summary>
        public void RemoveStyles()
        {
            MinimumSize = new System.Drawing.Size(0, 0);
            WindowState = FormWindowState.Normal;
            FormBorderStyle = FormBorderStyle.None;
        }
    }
}
