namespace CYLATRO.Core.Contracts.ApplicationServices
{
    /// <summary>
    /// The vendor's version service: learns which installation was upgraded from which version.
    /// </summary>
    public interface IVersionClient
    {
        void UpgradeInstallationRequest(string previousVersion);
    }
}
