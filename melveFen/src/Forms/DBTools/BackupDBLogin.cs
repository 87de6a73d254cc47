// Stand-in: the login of an administrator before a database backup; the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.Forms.DBTools
{
    public class BackupDBLogin : Form
    {
        public BackupDBLogin()
        {
            Text = nameof(BackupDBLogin);
        }
    }
}
