// Stand-in: the vendor's usage statistics service, a server of the vendor that is not part of this program; nothing is sent.
using CYLATRO.Wawi.UsageData.Core.Contracts.Domain;

namespace CYLATRO.Wawi.UsageData.Core.Contracts
{
    /// <summary>
    /// Stand-in for the client of the vendor's usage statistics service: the usage data go nowhere.
    /// </summary>
    public class UsageService : IUsageService
    {
        // Stand-in: the vendor's server is not rebuilt.
        public void AddUsage(UsageDataVersion data)
        {
        }
    }
}
