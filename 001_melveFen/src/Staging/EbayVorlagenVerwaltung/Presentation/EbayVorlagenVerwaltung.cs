// Stand-in: the eBay design template management; the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.Staging.EbayVorlagenVerwaltung.Presentation
{
    public static class EbayVorlagenVerwaltung
    {
        public static void Run()
        {
            using (var form = new Form { Text = nameof(EbayVorlagenVerwaltung) })
            {
                form.ShowDialog();
            }
        }
    }
}
