// Stand-in: the list of open items of the dunning area; the first commit does not hold this screen.
using System.Windows.Forms;

namespace melveFen.Forms.Mahnwesen.OffenePosten
{
    public class OffenePostenListView : UserControl
    {
        /// <summary>
        /// How dunning letters are put out.
        /// </summary>
        public enum ExportTyp
        {
            Keiner
        }
    }
}
