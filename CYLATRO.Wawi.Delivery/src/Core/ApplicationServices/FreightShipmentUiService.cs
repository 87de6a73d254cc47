using System.Windows.Forms;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Shared.Patterns.Maybe;
using CYLATRO.Wawi.Delivery.Core.Contracts.ApplicationServices;
using CYLATRO.Wawi.Delivery.Core.Contracts.FreightShipment;
using CYLATRO.Wawi.Delivery.Core.FreightShipment;

namespace CYLATRO.Wawi.Delivery.Core.ApplicationServices;

/// <summary>
/// Shows the freight-shipment dialogs of the desktop client.
/// </summary>
public class FreightShipmentUiService : IFreightShipmentUiService
{
    /// <summary>
    /// IsUpdated is true, with the edited values, only when the dialog is closed with OK.
    /// </summary>
    public Task<(bool IsUpdated, IFreightShipmentConfig? UpdatedValues)> OpenFreightShipmentConfigDialogAsync(
        IFreightShipmentConfig initialValues,
        May<VersandartKey> shipingMethodeId = default,
        CancellationToken cancellationToken = default)
    {
        using (var form = new FreightShipmentConfigForm(initialValues))
        {
            (bool, IFreightShipmentConfig?) result = form.ShowDialog() == DialogResult.OK
                ? (true, form.Values)
                : (false, null);
            return Task.FromResult(result);
        }
    }

    /// <summary>
    /// This program holds no freight packaging assignment dialog, so none is opened.
    /// </summary>
    public Task<bool> OpenFreightPackagingAssignmentDialogAsync(CancellationToken cancellationToken = default)
    {
        return Task.FromResult(false);
    }
}
