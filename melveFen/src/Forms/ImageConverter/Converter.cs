// Stand-in: the image converter dialog; the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.Forms.ImageConverter
{
    public class Converter : Form
    {
        public Converter()
        {
            Text = nameof(Converter);
        }
    }
}
