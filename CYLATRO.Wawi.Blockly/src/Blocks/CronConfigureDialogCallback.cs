/*
 * Handles the Blockly action named by ActionName for a cron request: it resolves the message
 * window service, shows a formatted text that contains the incoming cron string, and answers with
 * that same string.
 */
using CYLATRO.Blockly;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Blockly.Blocks.Models;
using CYLATRO.Wawi.Contracts.Windows;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;

namespace CYLATRO.Wawi.Blockly.Blocks;

/// <summary>
/// Anfragebehandlung einer CRON Konfiguration des Benutzers
/// </summary>
internal sealed class CronConfigureDialogCallback : BlocklyCallbackBase<CronRequest, CronResponse>
{
    public override string ActionName => "CronConfigureDialog";

    protected override Task<CronResponse> OnCallbackAsync(CronRequest requestData, CancellationToken cancellationToken)
    {
        IMessageWindowService msgService = GetInstanceResolver().GetInstance<IMessageWindowService>();

        msgService.ShowMessage(string.Format(CultureInfo.CurrentCulture,
                "Hier kommt ein Dialog hin, um CRON Ausdrücke zu Konfigurieren: {0}",
                requestData.Cron),
            false);

        // The response echoes requestData.Cron unchanged, and Abort is never set here, so it stays
        // false.
        return Task.FromResult<CronResponse>(new CronResponse { Cron = requestData.Cron });
    }
}
