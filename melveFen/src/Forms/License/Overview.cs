// Stand-in: the licence overview dialog; the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.Forms.License
{
    /// <summary>
    /// The licence overview dialog.
    /// </summary>
    public class Overview : Form
    {
        public Overview()
        {
            Text = nameof(Overview);
        }
    }
}
