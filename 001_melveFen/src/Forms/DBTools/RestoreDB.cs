// Stand-in: the dialog that restores a backup of the database; the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.Forms.DBTools
{
    public class RestoreDB : Form
    {
        public RestoreDB(string cDatenbank)
        {
            Text = nameof(RestoreDB);
        }

        /// <summary>Whether a backup was restored; the stand-in restores none.</summary>
        public bool SomethingHasBeenRestored { get; private set; }
    }
}
