using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Delivery.Contracts.Domain;

/// <summary>
/// Represents a package that is shipped for a sales order.
/// </summary>
public interface IShippingPackage
{
    /// <summary>
    /// Gets the unique identifier of the sales order associated with the shipping record.
    /// </summary>
    VerkaufAuftragKey SalesOrderId { get; }

    /// <summary>
    /// Gets the unique identifier of the shipping method applied to the shipping record.
    /// </summary>
    VersandartKey ShippingMethodId { get; }

    /// <summary>
    /// Gets the weight of the shipping package.
    /// </summary>
    decimal Weight { get; }

    /// <summary>
    /// Gets the date when the package is scheduled to be shipped.
    /// </summary>
    DateTime? ShippingDate { get; }

    /// <summary>
    /// Gets the tracking identifier assigned to the shipping package.
    /// </summary>
    string TrackingId { get; }

    /// <summary>
    /// Gets the identification code for enclosed items intended for return.
    /// </summary>
    string EnclosedReturnIdentCode { get; }

    /// <summary>
    /// Gets additional notes or instructions related to the shipping package.
    /// </summary>
    string? Note { get; }
}
