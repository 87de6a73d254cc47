// Stand-in: the dialog of the further channels' shop categories that their channel no longer offers (the marketplace window's "open" of an event of kind NotificationOutdatedShopCategory); the first commit holds no such dialog under any name, and no file names the channels' categories' table or the dialog's content: a plain window titled with its name.
using System.Windows.Forms;
using CYLATRO.Wawi.Scx.Contracts;

namespace melveFen.Forms.Marktplatzverwaltung.WeitereVerkaufskanäle.Kategorien
{
    /// <summary>
    /// Opens the outdated shop categories of the further channels (registered by MelveFenModule; the marketplace window's
    /// events list opens it).
    /// </summary>
    public class OutdatedCategoriesDialogService : IOutdatedCategoriesDialogService
    {
        public void ShowDialog()
        {
            // Stand-in: a plain window titled with the dialog's name.
            using (var dialog = new Form { Text = "OutdatedCategoriesDialog" })
            {
                dialog.ShowDialog();
            }
        }
    }
}
