using CYLATRO.Wawi.UsageData.Core.Contracts.Domain;

namespace CYLATRO.Wawi.UsageData.Core.Contracts
{
    /// <summary>
    /// Takes the usage data of the program (the version statistics that the start-up hook <c>Versionsnutzungsstatistik</c>
    /// gathers once a day) to hand them to the vendor.
    /// </summary>
    public interface IUsageService
    {
        void AddUsage(UsageDataVersion data);
    }
}
