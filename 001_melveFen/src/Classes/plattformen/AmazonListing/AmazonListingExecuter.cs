// Stand-in: the Amazon listing of one article; the first commit does not hold this screen (its factory names some twenty-five parts it lacks).
using System.Windows.Forms;

namespace melveFen.Classes.plattformen.AmazonListing
{
    public class AmazonListingExecuter : IAmazonListingExecuter
    {
        public int Execute(int kArtikel)
        {
            using (var form = new Form { Text = nameof(AmazonListingExecuter) })
            {
                form.ShowDialog();
            }
            return 0;
        }

        public int ExecuteWithPredefinedAmazonGroup(int kArtikel, IAmazonGroup amazonGroup)
        {
            return Execute(kArtikel);
        }

        public void ExecuteWithoutGui(int kArtikel)
        {
        }
    }
}
