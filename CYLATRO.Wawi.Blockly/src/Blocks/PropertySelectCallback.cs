using CYLATRO.Blockly;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Blockly.Blocks.Models;
using CYLATRO.Wawi.Blockly.Core.Contracts;
using CYLATRO.Wawi.Blockly.Properties;
using CYLATRO.Wawi.Contracts.Windows;
using System;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;

namespace CYLATRO.Wawi.Blockly.Blocks;

/// <summary>
/// Anfragebehandlung eines Property Auswahl Dialogs.
/// </summary>
internal sealed class PropertySelectCallback : BlocklyCallbackBase<PropertySelectRequest, PropertySelectResponse>
{
    public override string ActionName => "ShowSelectProperty";

    /// <summary>
    /// Shows a message for the resolved entity type and returns the given path unchanged; Abort is
    /// set only when the entity type is missing.
    /// </summary>
    protected override Task<PropertySelectResponse> OnCallbackAsync(PropertySelectRequest requestData, CancellationToken cancellationToken)
    {
        IMessageWindowService msgService = GetInstanceResolver().GetInstance<IMessageWindowService>();

        IBlocklyExtendedRegistrationsService reg = GetDependencyResolver().GetInstance<IBlocklyExtendedRegistrationsService>();
        if (string.IsNullOrEmpty(requestData.EntityType))
        {
            // A missing entity type shows a resource text and aborts, keeping the incoming path.
            msgService.ShowMessage(BlocklyUIRessources.BlocklyPropertySelectCallback_TypeMissing, false);
            return Task.FromResult<PropertySelectResponse>(new PropertySelectResponse()
            {
                Path = requestData.Path,
                Abort = true
            });
        }

        Type? entityType = reg.GetEntityType(requestData.EntityType);
        if (entityType == null)
        {
            // An unknown type is thrown to the caller, not reported in the response.
            throw new InvalidOperationException("Der Type ist unbekannt");
        }

        msgService.ShowMessage(string.Format(CultureInfo.CurrentCulture,
                "Hier kommt der Auswahl Dialog für Entität: {0}",
                entityType.FullName),
            false);

        // The incoming path is echoed back after the message.
        return Task.FromResult<PropertySelectResponse>(new PropertySelectResponse
        {
            Path = requestData.Path
        });
    }
}
