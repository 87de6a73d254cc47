/*
 * Command whose handler returns a CreateShopResult, carrying the data for a new shop: name, URL,
 * credentials and company.
 */
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Framework.CQRS.Commands.Abstractions;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.Shop.Commands;

public sealed class CreateShopCommand : ICommand<CreateShopResult>
{
    public bool Simulate { get; set; }
    public required string Name { get; set; }
    public required string Url { get; set; }
    public required string Username { get; set; }
    public required string Password { get; set; }
    public required string ApiKey { get; set; }
    public required FirmaKey CompanyId { get; set; }
    public KategorieKey RootCategoryId { get; set; }
    /// <summary>
    /// The three nullable flags let a caller leave a setting unspecified (null) rather than false.
    /// </summary>
    public bool? IsActive { get; set; }
    public bool? OrderAsOffer { get; set; }
    public bool? UseShopOrderNumber { get; set; }
}
