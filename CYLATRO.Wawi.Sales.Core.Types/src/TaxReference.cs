namespace CYLATRO.Wawi.Sales.Types.Shared;

/// <summary>
/// The address whose country decides the taxes of a sales document.
/// </summary>
public enum TaxReference
{
    Shipping = 0,
    Billing = 1,

    /// <summary>The shopping cart of the sale (the order import works its taxes out so).</summary>
    ShoppingCart = 2,

    /// <summary>The regular taxation by the delivery country (the connector sync's tax rate of a variation parent); its number is chosen.</summary>
    Regelsteuer = 3
}
