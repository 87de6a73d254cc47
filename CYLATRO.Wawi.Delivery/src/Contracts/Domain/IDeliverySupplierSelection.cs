using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Delivery.Contracts.Domain;

/// <summary>
/// Pairs a supplier with a contact person. Contact persons must belong to valid drop shipper
/// suppliers, or the ContactPersonsInvalid error applies.
/// </summary>
public interface IDeliverySupplierSelection
{
    /// <summary>
    /// The unique identifier of the supplier.
    /// </summary>
    LieferantKey SupplierId { get; set; }

    /// <summary>
    /// The unique identifier of the contact person.
    /// </summary>
    AnsprechpartnerKey ContactPersonId { get; set; }

    /// <summary>
    /// The priority of the supplier, used for determining order of preference.
    /// </summary>
    int Priority { get; set; }
}
