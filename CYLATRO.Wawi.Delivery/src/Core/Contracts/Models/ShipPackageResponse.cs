/*
 * Result of shipping a package: the required package plus an Overwritten flag, which is false
 * unless set.
 */
using CYLATRO.Wawi.Delivery.Core.Contracts.Delivery.Models;

namespace CYLATRO.Wawi.Delivery.Core.Contracts.Models;

public sealed class ShipPackageResponse
{
    public required IPackage Package { get; init; }

    public bool Overwritten { get; init; }
}
