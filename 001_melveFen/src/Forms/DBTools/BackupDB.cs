// Stand-in: the dialog that backs up the database; the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.Forms.DBTools
{
    public class BackupDB : Form
    {
        public BackupDB(string cDatenbank)
        {
            Text = nameof(BackupDB);
        }

        /// <summary>Whether a backup was made; the stand-in makes none.</summary>
        public bool Success { get; private set; }

        /// <summary>Whether the backup may not be skipped.</summary>
        public bool ForceBackup { get; set; }
    }
}
