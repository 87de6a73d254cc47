// Stand-in: the editor of Amazon's custom selection lists; the first commit does not hold this screen.
using System.Windows.Forms;

namespace talteNor.Amazon
{
    public class cylatroComboBoxCustomGUI : Form
    {
        public cylatroComboBoxCustomGUI()
        {
            Text = "cylatroComboBoxCustomGUI";
        }
    }
}
