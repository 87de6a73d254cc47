// Stand-in: the production planning's main service; the first commit does not hold the production planning, so it is
// not activated.
using System.Threading.Tasks;
using CYLATRO.Pps.Core.Contracts.Services;

namespace CYLATRO.Pps.Core.Services
{
    public class PpsMainService : IPpsMainService
    {
        public bool IsActivated => false;

        // Stand-in: there is no production planning to read anew.
        public Task RefreshAsync() => Task.CompletedTask;
    }
}
