// Stand-in: the production planning's main service; the first commit does not hold the production planning, so it is
// not activated.
using CYLATRO.Pps.Core.Contracts.Services;

namespace CYLATRO.Pps.Core.Services
{
    public class PpsMainService : IPpsMainService
    {
        public bool IsActivated => false;
    }
}
