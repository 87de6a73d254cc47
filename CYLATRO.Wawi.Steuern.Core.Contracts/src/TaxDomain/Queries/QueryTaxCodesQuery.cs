using CYLATRO.Framework.CQRS.Queries.Abstractions;
using CYLATRO.Wawi.Steuern.Core.Contracts.TaxDomain.Models;

namespace CYLATRO.Wawi.Steuern.Core.Contracts.TaxDomain.Queries;

/// <summary>
/// Represents a query to retrieve a queryable collection of tax codes.
/// </summary>
public sealed class QueryTaxCodesQuery : IQuery<IQueryable<ITaxCode>>;
