namespace CYLATRO.Wawi.CloudConnected.Core.Contracts.Domain.CloudApis;

/// <summary>
/// A pairing session opened by this installation: the page the user confirms it on, and the token it is polled by.
/// </summary>
public class PairingInfo
{
    public required string Token { get; init; }

    public required Uri Url { get; init; }
}
