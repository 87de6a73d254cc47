// Stand-in: the dialog that closes the other connections to the database; the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.Forms.DBTools
{
    public class CloseDbConnectionsForm : Form
    {
        public CloseDbConnectionsForm(string cDatenbank)
        {
            Text = nameof(CloseDbConnectionsForm);
        }
    }
}
