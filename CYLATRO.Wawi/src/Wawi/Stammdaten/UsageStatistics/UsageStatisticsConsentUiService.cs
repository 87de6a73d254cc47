// Stand-in: the usage statistics consent dialog; the first commit does not hold this screen.
using System.Threading.Tasks;
using System.Windows.Forms;
using CYLATRO.Wawi.Stammdaten.Contracts.UsageStatistics.ApplicationServices;

namespace CYLATRO.Wawi.Stammdaten.UsageStatistics
{
    /// <summary>
    /// No usage statistics service is reachable from here, so asking is not active; the dialog is a plain window.
    /// </summary>
    public class UsageStatisticsConsentUiService : IUsageStatisticsConsentUiService
    {
        public bool IsActive => false;

        public Task OpenConsentDialogAsync()
        {
            using (var form = new Form { Text = nameof(UsageStatisticsConsentUiService), StartPosition = FormStartPosition.CenterParent })
            {
                form.ShowDialog();
            }

            return Task.CompletedTask;
        }
    }
}
