using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Framework.CQRS.Queries.Abstractions;
using CYLATRO.Wawi.Steuern.Core.Contracts.TaxDomain.Models;

namespace CYLATRO.Wawi.Steuern.Core.Contracts.TaxDomain.Queries;

/// <summary>
/// Represents a query to retrieve a tax code by its unique identifier.
/// </summary>
public sealed class GetTaxCodeByIdQuery : IQuery<ITaxCode>
{
    /// <summary>
    /// Gets or sets the unique identifier of the tax code to retrieve.
    /// </summary>
    public SteuerschluesselKey Id { get; set; } = null!;
}
