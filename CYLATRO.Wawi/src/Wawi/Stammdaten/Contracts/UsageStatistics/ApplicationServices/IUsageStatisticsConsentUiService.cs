using System.Threading.Tasks;

namespace CYLATRO.Wawi.Stammdaten.Contracts.UsageStatistics.ApplicationServices
{
    /// <summary>
    /// Asks the user for consent to send usage statistics.
    /// </summary>
    public interface IUsageStatisticsConsentUiService
    {
        /// <summary>
        /// True when usage statistics can be sent at all, so the consent can be asked.
        /// </summary>
        bool IsActive { get; }

        /// <summary>
        /// Shows the consent dialog.
        /// </summary>
        Task OpenConsentDialogAsync();
    }
}
