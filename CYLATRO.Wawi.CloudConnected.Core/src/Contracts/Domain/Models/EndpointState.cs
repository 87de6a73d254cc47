namespace CYLATRO.Wawi.CloudConnected.Core.Contracts.Domain.Models;

/// <summary>
/// Whether a monitored service answers.
/// </summary>
public enum EndpointState
{
    Available,

    /// <summary>The service could not be reached at all (name resolution or connection failed).</summary>
    Faulted,

    /// <summary>The service was reached but did not answer as expected.</summary>
    NotAvailable,

    /// <summary>There is nothing to check: the service is not set up.</summary>
    NotConfigured
}
