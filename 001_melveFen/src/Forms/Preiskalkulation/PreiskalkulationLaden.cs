// Stand-in: the dialog that picks a saved set of price modifiers (tPreiskalkulation); the first commit does not hold this screen.
using System.Windows.Forms;
using CYLATRO.Wawi.ArtikelVerwaltung.Core.Contracts.PreisKalkulation;

namespace melveFen.Forms.Preiskalkulation
{
    public class PreiskalkulationLaden : Form
    {
        public PreiskalkulationLaden(PreiskalkulationModus preiskalkulationModus)
        {
            Text = nameof(PreiskalkulationLaden);
        }

        public string ReturnDatensatzName { get; private set; }
    }
}
