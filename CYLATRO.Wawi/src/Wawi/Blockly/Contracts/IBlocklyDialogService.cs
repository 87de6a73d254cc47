using System.Threading;
using System.Threading.Tasks;

namespace CYLATRO.Wawi.Blockly.Contracts
{
    /// <summary>
    /// Opens the Blockly management window.
    /// </summary>
    public interface IBlocklyDialogService
    {
        Task OpenBlocklyManagementAsync(CancellationToken cancellationToken = default);
    }
}
