// Stand-in: the wizard that creates the bins of a warehouse in the current table layout (tWarenLagerPlatz); the first
// commit holds it under no name. Its older bin wizard, WarenLagerPlatzAssistent, writes the older tables (dbWarenLager,
// dbWarenLagerPlatz) and their columns, which this layout does not have.
using System.Windows.Forms;

namespace melveFen.Forms.WMS
{
    public class WarenLagerPlatzAssistentEx : Form
    {
        public WarenLagerPlatzAssistentEx(int kWarenLager)
        {
            Text = nameof(WarenLagerPlatzAssistentEx);
        }
    }
}
