namespace CYLATRO.Wawi.Sales.Types.Shared;

/// <summary>
/// The address whose country decides the taxes of a sales document.
/// </summary>
public enum TaxReference
{
    Shipping = 0,
    Billing = 1,

    /// <summary>The shopping cart of the sale (the order import works its taxes out so).</summary>
    ShoppingCart = 2
}
