namespace CYLATRO.Wawi.Sync.Core.Services.Pos.Order;

/// <summary>
/// A variation value the till chose for an item of a POS order (<see cref="CustomerOrderItem.ItemVariations"/>): the POS order
/// mapping matches it to the article's variation values by name.
/// </summary>
public class CustomerOrderItemVariation
{
    /// <summary>The variation value's name (or the variant's), in the Wawi's standard language.</summary>
    public string Variation { get; set; }
}
