using CYLATRO.Shared.Localization;

namespace CYLATRO.Wawi.CloudConnected.Core.Contracts.Domain.Models;

/// <summary>
/// The result of one check of a monitored service: its state and the time it took to answer; a state other than
/// available comes with the help page and the tooltip that explain it.
/// </summary>
public sealed class EndpointStatus
{
    private EndpointStatus(EndpointState state, TimeSpan responseTime, LocalizedString? helpUrl = null, LocalizedString? tooltip = null)
    {
        State = state;
        ResponseTime = responseTime;
        HelpUrl = helpUrl;
        Tooltip = tooltip;
    }

    public EndpointState State { get; }

    public TimeSpan ResponseTime { get; }

    public LocalizedString? HelpUrl { get; }

    public LocalizedString? Tooltip { get; }

    public static EndpointStatus CreateAvailable(TimeSpan responseTime)
    {
        return new EndpointStatus(EndpointState.Available, responseTime);
    }

    public static EndpointStatus CreateFaulted(LocalizedString? helpUrl, LocalizedString? tooltip)
    {
        return new EndpointStatus(EndpointState.Faulted, TimeSpan.Zero, helpUrl, tooltip);
    }

    public static EndpointStatus CreateNotAvailable(LocalizedString? helpUrl, LocalizedString? tooltip)
    {
        return new EndpointStatus(EndpointState.NotAvailable, TimeSpan.Zero, helpUrl, tooltip);
    }

    public static EndpointStatus CreateNotConfigured(LocalizedString? helpUrl, LocalizedString? tooltip)
    {
        return new EndpointStatus(EndpointState.NotConfigured, TimeSpan.Zero, helpUrl, tooltip);
    }
}
