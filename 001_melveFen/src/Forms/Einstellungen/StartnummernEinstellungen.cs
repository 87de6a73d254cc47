// Stand-in: the settings dialog for start numbers (number ranges); the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.Forms.Einstellungen
{
    /// <summary>
    /// The settings dialog for start numbers (number ranges).
    /// </summary>
    public class StartnummernEinstellungen : Form
    {
        public StartnummernEinstellungen()
        {
            Text = nameof(StartnummernEinstellungen);
        }
    }
}
