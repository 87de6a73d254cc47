/*
 * Shows the update messages of the given data source in a modal dialog owned by the optional
 * window, disposing the form when it closes.
 */
namespace CYLATRO.Database.Updater;

using System.Windows.Forms;
using CYLATRO.Database.Updater.Forms;

public class MeldungsController( UpdateMeldungDataSource updateMeldungDataSource )
{
    public void Run( IWin32Window owner = null )
    {
        using var frm = new UpdateMeldungen { DataSource = updateMeldungDataSource };
        frm.ShowDialog( owner );
    }
}
