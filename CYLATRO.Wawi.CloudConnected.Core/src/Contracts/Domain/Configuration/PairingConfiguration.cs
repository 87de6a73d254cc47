namespace CYLATRO.Wawi.CloudConnected.Core.Contracts.Domain.Configuration;

/// <summary>
/// Where the cloud's pairing sessions are (Cloud:Pairing).
/// </summary>
public class PairingConfiguration
{
    public Uri? PairingEndpoint { get; set; }
}
