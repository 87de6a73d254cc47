#nullable enable
using System.Collections.Generic;
using System.Threading.Tasks;
using CYLATRO.Core.Contracts.Context;
using CYLATRO.Wawi.ContactManagement.Core.Contracts.Domain.Keys;
using CYLATRO.Wawi.ContactManagement.Core.Contracts.Domain.Models;

namespace CYLATRO.Wawi.ContactManagement.Core.Contracts.ApplicationServices;

/// <summary>
/// The persons responsible for products (product compliance contacts) with their addresses.
/// </summary>
public interface IProductComplianceService
{
    /// <summary>All of them, by company name.</summary>
    Task<IReadOnlyCollection<IProductComplianceContactAggregate>> GetAllAsync(IApplicationContext? applicationContext = null);

    /// <summary>The one with the key; none where there is no such contact.</summary>
    Task<IProductComplianceContactAggregate?> GetByKeyAsync(ProductComplianceContactKey key, IApplicationContext? applicationContext = null);
}
