using CYLATRO.Wawi.CloudConnected.Core.Contracts.Domain.CloudApis;

namespace CYLATRO.Wawi.CloudConnected.Core.Contracts.ApplicationServices.CloudApis;

/// <summary>
/// Pairs this installation with a cloud tenant: a session is opened, the user confirms it on the cloud's page, and
/// the credentials it hands back are stored.
/// </summary>
public interface ICloudPairingService
{
    Task<PairingInfo?> RequestPairingInfoAsync(CancellationToken cancellationToken = default);

    /// <summary>The pairing's data once the user has confirmed it, else null.</summary>
    Task<PairingData?> GetPairingDataAsync(string token, CancellationToken cancellationToken = default);

    Task StorePairingDataAsync(PairingData data, string oAuthConfigurationName, CancellationToken cancellationToken = default);
}
