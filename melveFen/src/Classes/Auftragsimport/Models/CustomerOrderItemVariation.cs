/*
 * One chosen variation value on an order line, with its variation and value IDs and names,
 * surcharge, extra weight, SKU and free text.
 */
namespace melveFen.Classes.Auftragsimport.Models;

public class CustomerOrderItemVariation
{
    public int ProductVariationValueId { get; set; }

    public string FreeField { get; set; }

    public string? ProductVariationName { get; set; }

    public int ProductVariationId { get; set; }

    public string? ValueName { get; set; }

    public decimal Surcharge { get; set; }

    public string Sku { get; set; }

    public decimal AdditionalWeight { get; set; }
}
