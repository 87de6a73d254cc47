/*
 * Opens the Blockly management window as a modeless window, but only when the Blockly feature flag
 * is active. Otherwise it returns an already completed task and shows nothing.
 */
using System.Threading;
using System.Threading.Tasks;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Blockly.Contracts;
using CYLATRO.Wawi.Blockly.UI.ViewModels;
using CYLATRO.Wawi.FeatureFlags.Core.Contracts.ApplicationsServices;
using CYLATRO.Wawi.Windows.Contracts.Dialoge;

namespace CYLATRO.Wawi.Blockly.Services
{
    internal class BlocklyDialogService(IWindowService windowService) : IBlocklyDialogService
    {
        private readonly IWindowService _windowService = windowService;

        public Task OpenBlocklyManagementAsync(CancellationToken cancellationToken = default)
        {
            // The flag service is resolved from the instance resolver on every call, not taken
            // from the constructor, so the flag is checked again each time.
            var flagService = this.GetInstanceResolver().GetInstance<IFeatureFlagService>();

            if (!flagService.IsFeatureActivated(Features.Blockly))
            {
                return Task.CompletedTask;
            }

            return _windowService.Builder<ManagementViewModel>().ShowModeless(cancellationToken);

        }
    }
}
