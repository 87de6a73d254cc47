using CYLATRO.Framework.CQRS.Queries.Abstractions;
using CYLATRO.Wawi.Steuern.Core.Contracts.TaxDomain.Models;

namespace CYLATRO.Wawi.Steuern.Core.Contracts.TaxDomain.Queries;

/// <summary>
/// Represents a query to retrieve a queryable collection of tax classes.
/// </summary>
public sealed class QueryTaxClassesQuery : IQuery<IQueryable<ITaxClass>>;
