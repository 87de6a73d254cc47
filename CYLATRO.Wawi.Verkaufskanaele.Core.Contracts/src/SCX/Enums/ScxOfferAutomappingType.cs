namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.SCX.Enums;

/// <summary>
/// SKU is zero, so an unset automapping type defaults to SKU matching.
/// </summary>
public enum ScxOfferAutomappingType
{
    /// <summary>
    /// Stock Keeping Unit
    /// </summary>
    /// <remarks>
    /// Interne Artikelnr.
    /// </remarks>
    SKU = 0,

    /// <summary>
    /// European Article Number
    /// </summary>
    EAN = 1,

    /// <summary>
    /// Marketplace Item ID
    /// </summary>
    ItemId = 2
}
