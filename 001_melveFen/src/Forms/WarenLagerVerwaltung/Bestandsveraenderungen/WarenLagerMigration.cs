// Stand-in: the migration of the old stock into the warehouse management; the first commit holds this screen as melveFen.Forms.DBTools.DBWarenLagerMigration, which does not compile yet (it waits on record members and the program's resources); 036 is pointed at it once it does.
using System.Windows.Forms;

namespace melveFen.Forms.WarenLagerVerwaltung.Bestandsveraenderungen
{
    public class WarenLagerMigration : Form
    {
        public WarenLagerMigration()
        {
            Text = nameof(WarenLagerMigration);
        }
    }
}
