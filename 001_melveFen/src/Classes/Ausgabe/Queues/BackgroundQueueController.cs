// Stand-in: the management of the background processes; the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.Classes.Ausgabe.Queues
{
    public static class BackgroundQueueController
    {
        public static void Run()
        {
            using (var oFenster = new Form { Text = nameof(BackgroundQueueController) })
            {
                oFenster.ShowDialog();
            }
        }
    }
}
