using CYLATRO.Framework.CQRS.Commands.Abstractions;
using CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.SCX.Commands.Models;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.SCX.Commands;

/// <summary>
/// Represents a command to update SCX seller meta data imports.
/// </summary>
public sealed class SetScxSellerMetaDataImportCommand : ICommand<IReadOnlyList<ScxMetaDataImport>> {
    /// <summary>
    /// The unique id of the SCX sales channel.
    /// </summary>
    public string SalesChannelId { get; set; }

    /// <summary>
    /// The import list.
    /// Leave empty to remove all imports.
    /// </summary>
    public IReadOnlyList<ScxMetaDataImportAssignment> MetaDataImports { get; set; } = [];
}
