/*
 * Carries a sales channel id and six int settings; the two size settings are in kilobytes.
 */
using CYLATRO.Framework.CQRS.Commands.Abstractions;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.Shop.Commands;

/// <summary>
/// Persists the shop transfer-parameter values.
/// </summary>
public sealed class SaveShopTransferParametersCommand : ICommand
{
    public string SalesChannelId { get; set; }

    /// <summary>
    /// Nothing here checks ranges, so zero or negative values pass through unchanged.
    /// </summary>
    public int MaxFilesPerArchive { get; set; }

    public int QuickSyncArticleCount { get; set; }

    public int MaxImagesPerArchive { get; set; }

    public int OrderTransferCount { get; set; }

    public int MaxArchiveSizeInKilobytes { get; set; }

    public int MaxImageArchiveSizeInKilobytes { get; set; }
}
