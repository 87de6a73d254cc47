using System.Threading;
using System.Threading.Tasks;

namespace CYLATRO.Wawi.Blockly.Core.Contracts
{
    /// <summary>
    /// Loads and saves the Blockly scripts and folders.
    /// </summary>
    public interface IBlocklyItemRepository
    {
        Task<IBlocklyItemContainer> GetContainerAsync(CancellationToken cancellationToken = default);

        Task SaveAsync(IBlocklyItemContainer container, CancellationToken cancellationToken = default);
    }
}
