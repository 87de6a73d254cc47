using CYLATRO.Framework.CQRS.Commands.Abstractions;
using CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.SCX.Commands.Models;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.SCX.Commands;

/// <summary>
/// Represents a command to update SCX seller event imports.
/// </summary>
public sealed class SetScxSellerEventImportCommand : ICommand<IReadOnlyList<ScxEventImport>> {
    /// <summary>
    /// The unique id of the SCX sales channel.
    /// </summary>
    public string SalesChannelId { get; set; }

    /// <summary>
    /// The mapping list.
    /// Leave empty to remove all imports.
    /// </summary>
    public IReadOnlyList<ScxEventImportAssignment> EventImports { get; set; } = [];
}
