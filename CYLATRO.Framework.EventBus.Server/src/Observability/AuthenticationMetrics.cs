/*
 * Registers the authentication counters, histograms and one gauge on a single meter, then exposes
 * one thin method per instrument so callers record events without touching the instruments
 * themselves. The meter name matches AuthenticationTracing.ActivitySourceName, so metrics and
 * traces share one name. Counters only ever grow by one per call, histograms take durations in
 * milliseconds, and the gauge reports whatever SetActiveConnections last stored. Every instrument
 * is created in the constructor, so the recording methods can be called in any order.
 */
using System.Diagnostics.Metrics;

namespace CYLATRO.Framework.EventBus.Server.Observability;

/// <summary>
/// Provides OpenTelemetry metrics for authentication operations.
/// </summary>
public class AuthenticationMetrics
{
    /// <summary>
    /// Every instrument below is created from this meter in the constructor, so all of them are
    /// published under its name.
    /// </summary>
    private readonly Meter _meter;
    private readonly Counter<long> _clientConnectionsCounter;
    private readonly Counter<long> _authenticationAttemptsCounter;
    private readonly Counter<long> _authenticationSuccessCounter;
    private readonly Counter<long> _authenticationFailuresCounter;
    private readonly Counter<long> _subscriptionAuthorizationsCounter;
    private readonly Counter<long> _subscriptionDeniedCounter;
    private readonly Counter<long> _publishAuthorizationsCounter;
    private readonly Counter<long> _publishDeniedCounter;
    private readonly Counter<long> _jwtValidationsCounter;
    private readonly Counter<long> _jwtValidationFailuresCounter;
    private readonly Histogram<double> _authenticationDuration;
    private readonly Histogram<double> _authorizationDuration;
    private readonly Histogram<double> _jwtValidationDuration;
    /// <summary>
    /// Read only by the gauge callback when metrics are collected. It starts at 0 and is never
    /// incremented here, so the gauge shows the last value passed to SetActiveConnections.
    /// </summary>
    private long _activeConnections = 0;

    public AuthenticationMetrics(IMeterFactory? meterFactory = null)
    {
        // With a factory, the meter comes from it. Without one, a standalone Meter with the same
        // name is built, so the class also works when constructed with no arguments.
        _meter = meterFactory?.Create("CYLATRO.MessageBroker.Authentication") ?? new Meter("CYLATRO.MessageBroker.Authentication");
        _clientConnectionsCounter = _meter.CreateCounter<long>(
            "auth.client.connections.total",
            description: "Total number of client connection attempts");
        _authenticationAttemptsCounter = _meter.CreateCounter<long>(
            "auth.attempts.total",
            description: "Total number of authentication attempts");
        _authenticationSuccessCounter = _meter.CreateCounter<long>(
            "auth.success.total",
            description: "Total number of successful authentications");
        _authenticationFailuresCounter = _meter.CreateCounter<long>(
            "auth.failures.total",
            description: "Total number of failed authentications");
        _subscriptionAuthorizationsCounter = _meter.CreateCounter<long>(
            "auth.subscription.authorized.total",
            description: "Total number of authorized subscriptions");
        _subscriptionDeniedCounter = _meter.CreateCounter<long>(
            "auth.subscription.denied.total",
            description: "Total number of denied subscriptions");
        _publishAuthorizationsCounter = _meter.CreateCounter<long>(
            "auth.publish.authorized.total",
            description: "Total number of authorized publish attempts");
        _publishDeniedCounter = _meter.CreateCounter<long>(
            "auth.publish.denied.total",
            description: "Total number of denied publish attempts");
        _jwtValidationsCounter = _meter.CreateCounter<long>(
            "auth.jwt.validations.total",
            description: "Total number of JWT validation attempts");
        _jwtValidationFailuresCounter = _meter.CreateCounter<long>(
            "auth.jwt.validation.failures.total",
            description: "Total number of JWT validation failures");
        // All three histograms declare "ms", so callers must pass milliseconds, for example
        // Stopwatch.Elapsed.TotalMilliseconds, not seconds or ticks.
        _authenticationDuration = _meter.CreateHistogram<double>(
            "auth.authentication.duration",
            unit: "ms",
            description: "Duration of authentication operations");
        _authorizationDuration = _meter.CreateHistogram<double>(
            "auth.authorization.duration",
            unit: "ms",
            description: "Duration of authorization checks");
        _jwtValidationDuration = _meter.CreateHistogram<double>(
            "auth.jwt.validation.duration",
            unit: "ms",
            description: "Duration of JWT validation");
        
        // The callback reads the field on each collection rather than capturing its current value,
        // so later SetActiveConnections calls show up without re-registering.
        _meter.CreateObservableGauge("auth.connections.active",
            () => _activeConnections,
            description: "Current number of active authenticated connections");
    }

    /// <summary>
    /// Each increment adds exactly 1 with no tags, so breakdowns by client, provider or topic are
    /// not available from these counters.
    /// </summary>
    public void IncrementClientConnections() => _clientConnectionsCounter.Add(1);
    public void IncrementAuthenticationAttempts() => _authenticationAttemptsCounter.Add(1);
    public void IncrementAuthenticationSuccess() => _authenticationSuccessCounter.Add(1);
    public void IncrementAuthenticationFailures() => _authenticationFailuresCounter.Add(1);
    public void IncrementSubscriptionAuthorizations() => _subscriptionAuthorizationsCounter.Add(1);
    public void IncrementSubscriptionDenied() => _subscriptionDeniedCounter.Add(1);
    public void IncrementPublishAuthorizations() => _publishAuthorizationsCounter.Add(1);
    public void IncrementPublishDenied() => _publishDeniedCounter.Add(1);
    public void IncrementJwtValidations() => _jwtValidationsCounter.Add(1);
    public void IncrementJwtValidationFailures() => _jwtValidationFailuresCounter.Add(1);
    public void RecordAuthenticationDuration(double durationMs) => _authenticationDuration.Record(durationMs);
    public void RecordAuthorizationDuration(double durationMs) => _authorizationDuration.Record(durationMs);
    public void RecordJwtValidationDuration(double durationMs) => _jwtValidationDuration.Record(durationMs);
    /// <summary>
    /// Overwrites rather than adds: calling it with 5 and then 3 makes the gauge report 3, so the
    /// caller owns the running count.
    /// </summary>
    public void SetActiveConnections(long count) => _activeConnections = count;
}
