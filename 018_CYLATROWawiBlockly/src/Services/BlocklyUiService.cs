using System.Threading;
using System.Threading.Tasks;
using CYLATRO.Wawi.Blockly.Contracts;

namespace CYLATRO.Wawi.Blockly.Services
{
    internal class BlocklyUiService : IBlocklyUiService
    {
        /// <summary>
        /// Completes at once without opening any dialog; the cancellation token is never observed.
        /// </summary>
        public Task OpenBlocklyManagementAsync(CancellationToken cancellationToken = default)
        {
            return Task.CompletedTask;
        }
    }
}
