/*
 * Shows a message box with the given buttons and icon behind an interface, returning the
 * DialogResult.
 */
using System.Windows.Forms;


namespace melveFen.Classes.plattformen.AmazonListing
{
    public interface IStaticCylatroMessageBoxCaller
    {
        DialogResult Show(string text, MessageBoxButtons messageBoxButtons, MessageBoxIcon messageBoxIcon);
    }
}
