// Stand-in: the report window that the eBay rating and order dialogs show after their work; the first commit does not hold it, and no caller says what it lists.
using System.Windows.Forms;

namespace melveFen.Forms.Modules.Berichtscontainer;

/// <summary>
/// The report window of the eBay dialogs: a plain window titled with its name.
/// </summary>
public class BerichtsContainerForm : Form
{
    public BerichtsContainerForm()
    {
        Text = nameof(BerichtsContainerForm);
    }
}
