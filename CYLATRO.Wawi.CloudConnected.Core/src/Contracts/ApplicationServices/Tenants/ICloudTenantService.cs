using CYLATRO.Framework.Core.OAuth;
using CYLATRO.Wawi.CloudConnected.Core.Contracts.Domain.Models;

namespace CYLATRO.Wawi.CloudConnected.Core.Contracts.ApplicationServices.Tenants;

/// <summary>
/// The cloud tenants that a sign-in may use.
/// </summary>
public interface ICloudTenantService
{
    Task<List<Tenant>> GetTenantsAsync(IOAuthAuthorization authorization, CancellationToken cancellationToken = default);
}
