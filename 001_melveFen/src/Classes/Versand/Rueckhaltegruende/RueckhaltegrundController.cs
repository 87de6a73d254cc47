// Stand-in: the hold reason settings of shipping; the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.Classes.Versand.Rueckhaltegruende
{
    public static class RueckhaltegrundController
    {
        public static void Run()
        {
            using (var form = new Form { Text = nameof(RueckhaltegrundController) })
            {
                form.ShowDialog();
            }
        }
    }
}
