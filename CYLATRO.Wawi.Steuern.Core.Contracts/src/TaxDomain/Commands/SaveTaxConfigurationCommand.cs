using CYLATRO.Framework.CQRS.Commands.Abstractions;

namespace CYLATRO.Wawi.Steuern.Core.Contracts.TaxDomain.Commands;

/// <summary>
/// Command to save tax configuration data, including a collection of tax zones and their associated configurations.
/// </summary>
public sealed class SaveTaxConfigurationCommand : ICommand
{
    /// <summary>
    /// Starts empty, so a command with no zones carries nothing to save.
    /// </summary>
    public List<SaveTaxConfigurationTaxZone> TaxZones { get; set; } = [];
}
