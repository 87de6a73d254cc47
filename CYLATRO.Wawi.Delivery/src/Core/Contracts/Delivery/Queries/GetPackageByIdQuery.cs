/*
 * Query for a package by key, answered with an IQueryable that callers may filter or project
 * before it runs.
 */
using System.Linq;
using CYLATRO.Wawi.Delivery.Core.Contracts.Delivery.Models;
using CYLATRO.Framework.CQRS.Queries.Abstractions;
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Delivery.Core.Contracts.Delivery.Queries;

public sealed class GetPackageByIdQuery : IQuery<IQueryable<IPackage>>
{
    public VersandKey PackageId { get; set; }
}
