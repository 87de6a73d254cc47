using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Framework.CQRS.Queries.Abstractions;
using CYLATRO.Wawi.Steuern.Core.Contracts.TaxDomain.Models;

namespace CYLATRO.Wawi.Steuern.Core.Contracts.TaxDomain.Queries;

/// <summary>
/// Represents a query to retrieve a tax class by its unique identifier.
/// </summary>
public sealed class GetTaxClassByIdQuery : IQuery<ITaxClass>
{
    /// <summary>
    /// Gets or sets the unique identifier of the tax class to retrieve.
    /// </summary>
    public SteuerklasseKey Id { get; set; } = null!;
}
