// Stand-in: the dialog that lists the messages of an update or a correction run; the first commit does not hold this screen.
using System.Windows.Forms;

namespace CYLATRO.Database.Updater.Forms
{
    public class UpdateMeldungen : Form
    {
        public UpdateMeldungen()
        {
            Text = nameof(UpdateMeldungen);
        }

        public UpdateMeldungDataSource DataSource { get; set; }
    }
}
