/*
 * Shows the minimal Wawi-to-Amazon value dialog and returns its DialogResult.
 */
using System.Windows.Forms;

namespace melveFen.ControllerClasses.Amazon.AmazonListing
{
    public interface IMinimalWawiToAmazonValueController
    {
        DialogResult ShowDialog();
    }
}
