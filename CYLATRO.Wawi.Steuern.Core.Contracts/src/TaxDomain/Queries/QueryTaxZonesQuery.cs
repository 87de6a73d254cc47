using CYLATRO.Framework.CQRS.Queries.Abstractions;
using CYLATRO.Wawi.Steuern.Core.Contracts.TaxDomain.Models;

namespace CYLATRO.Wawi.Steuern.Core.Contracts.TaxDomain.Queries;

/// <summary>
/// Query to retrieve a collection of tax zones.
/// </summary>
public sealed class QueryTaxZonesQuery : IQuery<IQueryable<ITaxZone>>;
