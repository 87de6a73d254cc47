using melveFen.Classes;
using melveFen.Classes.CppConnector;
using melveFen.Forms.Ebay.EbayItemForm;

namespace melveFen.ControllerClasses.Ebay
{
    /// <summary>
    /// Creates a global eBay template from a standard template (036's <c>CYLATRO_ErstelleGlobaleVorlageAusStandardVorlage</c>,
    /// the marketplace window's action): the first commit's item form opens the standard template in the mode that copies a
    /// template into a new global one (<c>KopiereDbVorlageGlobal</c>); its OK saves the copy, the standard template stays.
    /// </summary>
    public static class EbayCreateGlobalFromStandardTemplateController
    {
        /// <summary>
        /// Opens the item form and returns when it is closed.
        /// </summary>
        public static void Run(int kEbayItem)
        {
            var oMode = new EbayHelper.Mode
            {
                bGlobaleVorlagenVerwaltung = true,
                bLoadEbayItemFromDb = true,
                bInsertInDbVorlageGlobal = true,
                bKopiereDbVorlageGlobal = true,
            };
            using var frm = new EbayItemForm(kEbayItem, oMode);
            frm.ShowDialog(CppConnector.Instance.MainWindow);
        }
    }
}
