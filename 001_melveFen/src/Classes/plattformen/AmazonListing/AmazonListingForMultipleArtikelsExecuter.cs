// Stand-in: the Amazon listing of several articles; the first commit does not hold this screen.
using System.Collections.Generic;
using System.Windows.Forms;

namespace melveFen.Classes.plattformen.AmazonListing
{
    public class AmazonListingForMultipleArtikelsExecuter
    {
        public void Execute(List<int> kArtikelList)
        {
            using (var form = new Form { Text = nameof(AmazonListingForMultipleArtikelsExecuter) })
            {
                form.ShowDialog();
            }
        }
    }
}
