namespace CYLATRO.Wawi.CloudConnected.Core.Contracts.Domain.Models;

/// <summary>
/// The result of one check of a monitored service: its state and the time it took to answer.
/// </summary>
public sealed class EndpointStatus
{
    private EndpointStatus(EndpointState state, TimeSpan responseTime)
    {
        State = state;
        ResponseTime = responseTime;
    }

    public EndpointState State { get; }

    public TimeSpan ResponseTime { get; }

    public static EndpointStatus CreateAvailable(TimeSpan responseTime)
    {
        return new EndpointStatus(EndpointState.Available, responseTime);
    }
}
