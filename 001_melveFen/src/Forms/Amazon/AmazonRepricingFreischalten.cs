// Stand-in: the unlocking of Amazon repricing for one user (its caller only constructs it); the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.Forms.Amazon
{
    public class AmazonRepricingFreischalten : Form
    {
        public AmazonRepricingFreischalten(int kUser)
        {
            Text = nameof(AmazonRepricingFreischalten);
            ShowDialog();
        }
    }
}
