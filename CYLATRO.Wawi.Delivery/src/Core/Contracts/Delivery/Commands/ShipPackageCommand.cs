/*
 * Command to ship one package, answered with a ShipPackageResponse. PackageId is required at
 * construction, while ShippingDate, TrackingNumber and Overwrite are May-wrapped and not required.
 */
using System;
using CYLATRO.Wawi.Delivery.Core.Contracts.Models;
using CYLATRO.Framework.CQRS.Commands.Abstractions;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Shared.Patterns.Maybe;

namespace CYLATRO.Wawi.Delivery.Core.Contracts.Delivery.Commands;

public sealed class ShipPackageCommand : ICommand<ShipPackageResponse>
{
    public required VersandKey PackageId { get; set; }

    public May<DateTimeOffset> ShippingDate { get; set; }

    public May<string> TrackingNumber { get; set; }

    public May<bool> Overwrite { get; set; }
}
