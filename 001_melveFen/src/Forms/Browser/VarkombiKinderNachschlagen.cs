// Stand-in: the selection among the variation children of an article; the first commit does not hold this screen.
using System.Collections.Generic;
using prireTec.classes.solsaTec;

namespace melveFen.Forms.Browser
{
    public class VarkombiKinderNachschlagen : System.Windows.Forms.Form
    {
        public VarkombiKinderNachschlagen(int kArtikel)
        {
            Text = nameof(VarkombiKinderNachschlagen);
        }

        /// <summary>
        /// The chosen children; none are chosen here.
        /// </summary>
        public List<jallaZa> Auswahl { get; } = new List<jallaZa>();
    }
}
