/*
 * Query for the packages of one sales order key, returned as an IQueryable for callers to compose
 * further.
 */
using System.Linq;
using CYLATRO.Wawi.Delivery.Core.Contracts.Delivery.Models;
using CYLATRO.Framework.CQRS.Queries.Abstractions;
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Delivery.Core.Contracts.Delivery.Queries;

public sealed class QueryPackagesBySalesOrderIdQuery : IQuery<IQueryable<IPackage>>
{
    public VerkaufAuftragKey SalesOrderId { get; set; }
}
