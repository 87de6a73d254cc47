using CYLATRO.Wawi.CloudConnected.Core.Contracts.Domain.Models;

namespace CYLATRO.Wawi.CloudConnected.Core.Contracts.Domain.CloudApis;

/// <summary>
/// What the cloud hands back for a confirmed pairing: the tenant and the client credentials of this installation.
/// </summary>
public class PairingData
{
    public string? ClientId { get; set; }

    public string? ClientSecret { get; set; }

    public Tenant? Tenant { get; set; }
}
