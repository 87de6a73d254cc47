namespace CYLATRO.Wawi.CloudConnected.Core.Contracts.Domain.Configuration;

/// <summary>
/// Where the cloud lists the tenants of a sign-in (Cloud:Tenants).
/// </summary>
public class TenantConfiguration
{
    public Uri? TenantsEndpoint { get; set; }
}
