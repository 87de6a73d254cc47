using CYLATRO.Framework.CQRS.Commands.Abstractions;
using CYLATRO.Shared.Patterns.Maybe;
using CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.SCX.Commands.Models;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.SCX.Commands;

/// <summary>
/// Represents a command to update SCX seller configuration.
/// </summary>
public sealed class UpdateScxSellerConfigurationCommand : ICommand {
    /// <summary>
    /// The unique id of the SCX sales channel.
    /// </summary>
    public string SalesChannelId { get; set; }

    /// <summary>
    /// Updated sync settings.
    /// </summary>
    public May<UpdateScxSellerSyncSettings> Sync { get; set; }

    /// <summary>
    /// Updated defaults settings.
    /// </summary>
    public May<UpdateScxSellerDefaultsSettings> Defaults { get; set; }

    /// <summary>
    /// Updated return settings.
    /// </summary>
    public May<UpdateScxSellerReturnSettings> Returns { get; set; }

    /// <summary>
    /// Updated account settings.
    /// </summary>
    public May<UpdateScxSellerAccountSettings> Account { get; set; }
}
