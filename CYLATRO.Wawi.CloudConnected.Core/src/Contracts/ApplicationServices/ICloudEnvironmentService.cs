namespace CYLATRO.Wawi.CloudConnected.Core.Contracts.ApplicationServices;

/// <summary>
/// The tenant and cloud environment of the paired installation.
/// </summary>
public interface ICloudEnvironmentService
{
    Guid? TenantId { get; }

    string? TenantSlug { get; }

    string? CurrentEnvironment { get; }
}
