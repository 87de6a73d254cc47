// Stand-in: the details of an Amazon order (the old and the new Amazon orders lists' "Details"); the first commit holds no such form under any name, and its callers hand it only the order's key: a plain window titled with its name.
using System.Windows.Forms;

namespace melveFen.Forms.Amazon
{
    public class AmazonBestellungenDetails : Form
    {
        public AmazonBestellungenDetails(string kAmazonBestellung)
        {
            // Stand-in: a plain window titled with the form's name.
            Text = nameof(AmazonBestellungenDetails);
            Tag = kAmazonBestellung;
        }
    }
}
