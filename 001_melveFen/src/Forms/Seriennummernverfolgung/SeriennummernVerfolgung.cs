// Stand-in: the serial number tracking of one article; the first commit does not hold this screen.
using prireTec.classes.solsaTec;
using System.Windows.Forms;

namespace melveFen.Forms.Seriennummernverfolgung
{
    public class SeriennummernVerfolgung : Form
    {
        public SeriennummernVerfolgung(jallaZa artikel)
        {
            Text = nameof(SeriennummernVerfolgung);
        }
    }
}
