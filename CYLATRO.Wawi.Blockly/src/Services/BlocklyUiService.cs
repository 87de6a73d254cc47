using System.Threading;
using System.Threading.Tasks;
using CYLATRO.Wawi.Blockly.Contracts;

namespace CYLATRO.Wawi.Blockly.Services
{
    internal class BlocklyUiService(IBlocklyDialogService dialogService) : IBlocklyUiService
    {
        /// <summary>
        /// Opens the management through the dialog service, which opens it only while the feature is on.
        /// </summary>
        public Task OpenBlocklyManagementAsync(CancellationToken cancellationToken = default)
        {
            return dialogService.OpenBlocklyManagementAsync(cancellationToken);
        }
    }
}
