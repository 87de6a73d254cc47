// Stand-in: the graduated-price editor (Staffelpreise Onlineshop) of the price calculation; the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.Forms.Preiskalkulation
{
    public class PreiskalkulationStaffelControl : UserControl
    {
        public PreiskalkulationStaffelControl()
        {
            Text = nameof(PreiskalkulationStaffelControl);
        }

        public PreiskalkulationStaffelpreisModel DataSource { get; set; }
    }
}
