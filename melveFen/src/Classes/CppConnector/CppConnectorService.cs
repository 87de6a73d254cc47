using System.Windows.Forms;
using CYLATRO.Wawi.CoreConnector.Contracts.UpdateTasks;

namespace melveFen.Classes.CppConnector
{
    /// <inheritdoc />
    public class CppConnectorService : ICppConnectorService
    {
        #region Implemented Interfaces

        #region ICppConnectorService

        /// <inheritdoc />
        public void PromoteToMainWindow(IWin32Window windowToPromote) => CppConnector.Instance.PromoteToMainWindow(windowToPromote);

        /// <inheritdoc />
        public void ReleaseWindow(IWin32Window windowToRelease) => CppConnector.Instance.ReleaseWindow(windowToRelease);
        
        /// <inheritdoc />
        public void ReleaseCurrentMainWindow() => CppConnector.Instance.ReleaseCurrentMainWindow();

        #endregion ICppConnectorService

        #endregion Implemented Interfaces
    }
}
