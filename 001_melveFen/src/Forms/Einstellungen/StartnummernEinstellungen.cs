// Stand-in: the start-number settings dialog, until 001's Nummerneinstellungen (the same screen) compiles and 036 calls it.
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
