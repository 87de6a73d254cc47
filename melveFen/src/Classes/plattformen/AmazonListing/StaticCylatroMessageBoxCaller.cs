using System.Windows.Forms;
using privaNix;

namespace melveFen.Classes.plattformen.AmazonListing
{
    /// <summary>
    /// Shows the listing's messages in the program's message box.
    /// </summary>
    public class StaticCylatroMessageBoxCaller : IStaticCylatroMessageBoxCaller
    {
        public DialogResult Show(string text, MessageBoxButtons messageBoxButtons, MessageBoxIcon messageBoxIcon)
        {
            return cylatroMessageBox.Show(text, messageBoxButtons, messageBoxIcon);
        }
    }
}
