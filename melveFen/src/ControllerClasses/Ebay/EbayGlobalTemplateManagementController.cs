using System.Windows.Forms;
using melveFen.Classes.CppConnector;
using melveFen.Forms.Ebay;

namespace melveFen.ControllerClasses.Ebay
{
    /// <summary>
    /// The global eBay templates (036's <c>CYLATRO_EbayGlobaleVorlagenVerwaltung</c>): the first commit's
    /// <see cref="EbayGlobaleVorlagenVerwaltung"/>, which lists them and creates, edits and deletes them through the item form.
    /// </summary>
    public class EbayGlobalTemplateManagementController
    {
        public void Run()
        {
            using (var form = new EbayGlobaleVorlagenVerwaltung())
            {
                form.ShowDialog(CppConnector.Instance.MainWindow);
            }
        }
    }
}
