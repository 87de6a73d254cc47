namespace CYLATRO.Wawi.CloudConnected.Core.Contracts.Domain.Models;

/// <summary>
/// Whether a monitored service answers.
/// </summary>
public enum EndpointState
{
    Available
}
