// Stand-in: the vendor's version service, a server of the vendor that is not part of this program; nothing is sent.
namespace CYLATRO.Core.Contracts.ApplicationServices
{
    /// <summary>
    /// Stand-in for the client of the vendor's version service: the report of an upgraded installation goes nowhere.
    /// </summary>
    public class VersionClient : IVersionClient
    {
        // Stand-in: the vendor's server is not rebuilt.
        public void UpgradeInstallationRequest(string previousVersion)
        {
        }
    }
}
