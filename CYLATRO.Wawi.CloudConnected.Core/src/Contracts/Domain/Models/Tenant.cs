namespace CYLATRO.Wawi.CloudConnected.Core.Contracts.Domain.Models;

/// <summary>
/// A tenant of the cloud.
/// </summary>
public class Tenant
{
    public Guid Id { get; set; }

    public string? Slug { get; set; }

    public string? Name { get; set; }
}
