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
    /// never set.
    /// </summary>
    protected override Task<PropertySelectResponse> OnCallbackAsync(PropertySelectRequest requestData, CancellationToken cancellationToken)
    {
        IMessageWindowService msgService = GetInstanceResolver().GetInstance<IMessageWindowService>();

        IBlocklyExtendedRegistrationsService reg = GetDependencyResolver().GetInstance<IBlocklyExtendedRegistrationsService>();
        if (string.IsNullOrEmpty(requestData.EntityType))
        {
            // A missing entity type returns a resource text in Path, which the block receives as
            // its selected path.
            return Task.FromResult<PropertySelectResponse>(new PropertySelectResponse()
            {
                Path = BlocklyUIRessources.BlocklyPropertySelectCallback_TypeMissing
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
