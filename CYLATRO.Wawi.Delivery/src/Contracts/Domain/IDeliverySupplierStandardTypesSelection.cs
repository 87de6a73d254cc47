namespace CYLATRO.Wawi.Delivery.Contracts.Domain;

/// <summary>
/// Each value is an index into the Priority values of supplier selections; null means that kind of
/// supplier is not selected.
/// </summary>
public interface IDeliverySupplierStandardTypesSelection
{
    /// <summary>
    /// The priority index of the supplier with the cheapest procurement or purchase option.
    /// </summary>
    int? CheapestSupplierPriority { get; set; }

    /// <summary>
    /// The priority index of the supplier with the fastest delivery time.
    /// </summary>
    int? FastestSupplierPriority { get; set; }

    /// <summary>
    /// The priority index of the default or preselected supplier.
    /// </summary>
    int? DefaultSupplierPriority { get; set; }
}
