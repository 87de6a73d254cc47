/*
 * Answers the Blockly action for a DotLiquid editor request. It resolves the request's entity type
 * name through the extended registrations service, shows a message naming that type's full name,
 * and returns the incoming Value unchanged. The message service comes from GetInstanceResolver and
 * the registrations service from GetDependencyResolver.
 */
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
/// Anfragebehandlung eines DotLiquid Editors.
/// </summary>
internal sealed class DotLiquidDesignerCallback : BlocklyCallbackBase<DotLiquidSelectRequest, DotLiquidSelectResponse>
{
    public override string ActionName => "ShowDotLiquidEditorDialog";

    protected override Task<DotLiquidSelectResponse> OnCallbackAsync(DotLiquidSelectRequest requestData, CancellationToken cancellationToken)
    {
        IMessageWindowService msgService = GetInstanceResolver().GetInstance<IMessageWindowService>();

        IBlocklyExtendedRegistrationsService reg = GetDependencyResolver().GetInstance<IBlocklyExtendedRegistrationsService>();
        // A null or empty EntityType does not throw. The response carries a resource text in Value
        // instead of the incoming template, and Abort stays false.
        if (string.IsNullOrEmpty(requestData.EntityType))
        {
            return Task.FromResult<DotLiquidSelectResponse>(new DotLiquidSelectResponse()
            {
                Value = BlocklyUIRessources.BlocklyDotLiquidCallback_TypeMissing
            });
        }

        Type? entityType = reg.GetEntityType(requestData.EntityType);
        // A type name that the registry cannot map throws, unlike the missing-name case above,
        // which returns normally.
        if (entityType == null)
        {
            throw new InvalidOperationException("Der Type ist unbekannt");
        }

        msgService.ShowMessage(string.Format(CultureInfo.CurrentCulture,
                "Hier erscheint dann der DotLiquid Designer für: {0}",
                entityType.FullName),
            false);

        return Task.FromResult<DotLiquidSelectResponse>(new DotLiquidSelectResponse
        {
            Value = requestData.Value
        });
    }
}
