/*
 * Turns a dot-separated property path on an entity type into display text by walking it one
 * property at a time with reflection. Each step looks the segment up on the current type and
 * appends, through a resource format string, either the property's display name, when
 * TryGetDisplayInfo finds one, or the raw segment. It then moves on to that property's type. A
 * missing or unknown type name, or an unknown property, ends the walk with a resource text in
 * Value, and only the last two set HasError.
 */
using CYLATRO.Blockly;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Blockly.Blocks.Models;
using CYLATRO.Wawi.Blockly.Core.Contracts;
using CYLATRO.Wawi.Blockly.Properties;
using CYLATRO.Wawi.Mvvm.ComponentModel;
using System;
using System.Globalization;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace CYLATRO.Wawi.Blockly.Blocks;

/// <summary>
/// Anfragebehandlung, welche den darstellbaren Pfad in einem Objekttree zu einem Element liefert
/// </summary>
internal sealed class GetObjectTreeDisplayPathCallback
    : BlocklyCallbackBase<GetObjectTreeDisplayPathRequest, GetObjectTreeDisplayPathResponse>
{
    public override string ActionName => "GetObjectTreeDisplayPath";

    protected override Task<GetObjectTreeDisplayPathResponse> OnCallbackAsync(GetObjectTreeDisplayPathRequest requestData, CancellationToken cancellationToken)
    {
        IBlocklyExtendedRegistrationsService reg = GetDependencyResolver().GetInstance<IBlocklyExtendedRegistrationsService>();
        // A missing entity type name returns a resource text with HasError left false, unlike the
        // unknown-type and unknown-property cases below.
        if (string.IsNullOrEmpty(requestData.EntityType))
        {
            return Task.FromResult<GetObjectTreeDisplayPathResponse>(new GetObjectTreeDisplayPathResponse()
            {
                Value = BlocklyUIRessources.BlocklyDisplayPathCallback_TypeMissing
            });
        }

        Type? entityType = reg.GetEntityType(requestData.EntityType);
        if (entityType == null)
        {
            return Task.FromResult<GetObjectTreeDisplayPathResponse>(new GetObjectTreeDisplayPathResponse()
            {
                Value = BlocklyUIRessources.BlocklyDisplayPathCallback_TypeUnknown,
                HasError = true
            });
        }

        // Empty segments are dropped, so "Header..Id" still gives ["Header", "Id"]. A null or
        // empty Path yields an empty Value with no error.
        string[] pathElements = (requestData.Path ?? string.Empty).Split([ "." ], StringSplitOptions.RemoveEmptyEntries);

        StringBuilder displayText = new StringBuilder();
        bool first = true;
        foreach (string element in pathElements)
        {
            // The lookup uses the exact, case-sensitive name among the public properties of the
            // current type, so a segment "header" does not match a property Header.
            PropertyInfo? propertyInfo = entityType.GetProperty(element);
            if (propertyInfo == null)
            {
                return Task.FromResult<GetObjectTreeDisplayPathResponse>(new GetObjectTreeDisplayPathResponse()
                {
                    Value = BlocklyUIRessources.BlocklyDisplayPathCallback_PropertyUnknown,
                    HasError = true
                });
            }

            // The element format joins the delimiter (none before the first element), the element's
            // name and what follows it (nothing).
            string delimiter = first ? string.Empty : BlocklyUIRessources.BlocklyDisplayPathCallback_PathDelimiter;

            DisplayData displayData = default;
            if (propertyInfo.TryGetDisplayInfo(ref displayData))
            {
                displayText.AppendFormat(CultureInfo.CurrentCulture,
                    BlocklyUIRessources.BlocklyDisplayPathCallback_PathElementFormat,
                    delimiter, displayData.Name, string.Empty);
            }
            else
            {
                displayText.AppendFormat(CultureInfo.CurrentCulture,
                    BlocklyUIRessources.BlocklyDisplayPathCallback_PathElementFormat,
                    delimiter, element, string.Empty);
            }

            first = false;
            // Moving to the property's type lets the next segment resolve against it: for
            // "Header.Id" on type T, Id is looked up on the type of T.Header.
            entityType = propertyInfo.PropertyType;
        }
        
        return Task.FromResult<GetObjectTreeDisplayPathResponse>(new GetObjectTreeDisplayPathResponse
        {
            Value = displayText.ToString()
        });
    }
}
