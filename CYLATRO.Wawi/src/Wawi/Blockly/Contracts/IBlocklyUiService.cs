using System.Threading;
using System.Threading.Tasks;

namespace CYLATRO.Wawi.Blockly.Contracts
{
    /// <summary>
    /// Opens the management of the Blockly scripts.
    /// </summary>
    public interface IBlocklyUiService
    {
        Task OpenBlocklyManagementAsync(CancellationToken cancellationToken = default);
    }
}
