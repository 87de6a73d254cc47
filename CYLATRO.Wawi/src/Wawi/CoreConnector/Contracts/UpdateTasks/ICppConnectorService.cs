using System.Windows.Forms;

namespace CYLATRO.Wawi.CoreConnector.Contracts.UpdateTasks
{
    /// <summary>
    /// The main program's window as owner of the dialogs: a dialog can take its place while it is open.
    /// </summary>
    public interface ICppConnectorService
    {
        /// <summary>Makes <paramref name="windowToPromote"/> the owner of the dialogs opened meanwhile.</summary>
        void PromoteToMainWindow(IWin32Window windowToPromote);

        /// <summary>Gives the place back that <paramref name="windowToRelease"/> took.</summary>
        void ReleaseWindow(IWin32Window windowToRelease);

        /// <summary>Gives the place back that the window promoted last took.</summary>
        void ReleaseCurrentMainWindow();
    }
}
