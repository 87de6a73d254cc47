using System.Diagnostics.Metrics;

namespace CYLATRO.Framework.EventBus.Server.Observability;

/// <summary>
/// Provides metrics for session management operations.
/// </summary>
public class SessionMetrics
{
    /// <summary>
    /// Gets the meter used for session metrics.
    /// </summary>
    private readonly Meter                            _meter;
    /// <summary>
    /// The started and stopped counters are cumulative and are not tied to the active gauge, which
    /// only changes through SetActiveSessions.
    /// </summary>
    private readonly Counter<long>        _sessionsStartedCounter;
    private readonly Counter<long>        _sessionsStoppedCounter;
    private readonly Counter<long>        _sessionsTimeoutCounter;
    private readonly Counter<long>        _heartbeatsCounter;
    private readonly Counter<long>        _cleanupRunsCounter;
    private readonly Histogram<double> _sessionDuration;
    private readonly Histogram<long>   _cleanupCount;
    /// <summary>
    /// The gauge callback reads this field and SetActiveSessions writes it with plain operations.
    /// </summary>
    private long _activeSessions;

    /// <summary>
    /// Initializes a new instance of the <see cref="SessionMetrics"/> class.
    /// </summary>
    /// <param name="meterFactory">
    /// The <see cref="IMeterFactory"/> used to create the meter.
    /// </param>
    public SessionMetrics(IMeterFactory? meterFactory = null)
    {
        // The meter name matches SessionTracing.ActivitySourceName, so metrics and traces share
        // one instrumentation name.
        _meter = meterFactory?.Create("CYLATRO.MessageBroker.SessionManagement") ??
                 new Meter("CYLATRO.MessageBroker.SessionManagement");

        _sessionsStartedCounter = _meter.CreateCounter<long>(
            "session.started.total", description: "Total number of sessions started");

        _sessionsStoppedCounter = _meter.CreateCounter<long>(
            "session.stopped.total", description: "Total number of sessions stopped");

        _sessionsTimeoutCounter = _meter.CreateCounter<long>(
            "session.timeout.total", description: "Total number of sessions timed out");

        _heartbeatsCounter = _meter.CreateCounter<long>(
            "session.heartbeats.total", description: "Total number of session heartbeats");

        _cleanupRunsCounter = _meter.CreateCounter<long>(
            "session.cleanup.runs.total", description: "Total number of cleanup runs");

        _sessionDuration = _meter.CreateHistogram<double>(
            "session.duration", "seconds", "Duration of sessions");

        _cleanupCount = _meter.CreateHistogram<long>(
            "session.cleanup.count", "count", "Number of sessions cleaned up per run");

        // Observable gauge: the value is pulled by the collector on each scrape, so only the last
        // value set before a scrape is seen.
        _meter.CreateObservableGauge(
            "session.active",
            () => _activeSessions,
            description: "Current number of active sessions");
    }

    /// <summary>
    /// Increments the counter for sessions started.
    /// </summary>
    public void IncrementSessionsStarted()
    {
        _sessionsStartedCounter.Add(1);
    }

    /// <summary>
    /// Increments the counter for sessions stopped.
    /// </summary>
    public void IncrementSessionsStopped()
    {
        _sessionsStoppedCounter.Add(1);
    }

    /// <summary>
    /// Increments the counter for sessions closed.
    /// </summary>
    public void IncrementSessionsClosed()
    {
        // Closed sessions share the stopped counter, so the exported stop total counts both stops
        // and closes.
        _sessionsStoppedCounter.Add(1);
    }

    /// <summary>
    /// Increments the counter for sessions timed out.
    /// </summary>
    public void IncrementSessionsTimeout()
    {
        _sessionsTimeoutCounter.Add(1);
    }

    /// <summary>
    /// Increments the counter for sessions timed out with a specific count.
    /// </summary>
    /// <param name="count">The number of sessions that timed out.</param>
    public void IncrementSessionsTimedOut(long count)
    {
        // Adds a batch count in one call; a cleanup run that times out 5 sessions adds 5, not 1.
        _sessionsTimeoutCounter.Add(count);
    }

    /// <summary>
    /// Increments the counter for heartbeats.
    /// </summary>
    public void IncrementHeartbeats()
    {
        _heartbeatsCounter.Add(1);
    }

    /// <summary>
    /// Increments the counter for heartbeats updated.
    /// </summary>
    public void IncrementHeartbeatsUpdated()
    {
        // Heartbeat updates and statistics updates both feed the heartbeats counter, so its total
        // mixes all three kinds of call.
        _heartbeatsCounter.Add(1);
    }

    /// <summary>
    /// Increments the counter for statistics updated.
    /// </summary>
    public void IncrementStatisticsUpdated()
    {
        _heartbeatsCounter.Add(1);
    }

    /// <summary>
    /// Increments the counter for cleanup runs.
    /// </summary>
    public void IncrementCleanupRuns()
    {
        _cleanupRunsCounter.Add(1);
    }

    /// <summary>
    /// Records the duration of a session.
    /// </summary>
    /// <param name="durationSeconds">The duration in seconds.</param>
    public void RecordSessionDuration(double durationSeconds)
    {
        _sessionDuration.Record(durationSeconds);
    }

    /// <summary>
    /// Records the count of sessions cleaned up in a cleanup run.
    /// </summary>
    /// <param name="count">The number of sessions cleaned up.</param>
    public void RecordCleanupCount(long count)
    {
        // Recorded once per cleanup run, so a run that removes zero sessions still records a 0
        // sample.
        _cleanupCount.Record(count);
    }

    /// <summary>
    /// Sets the number of active sessions.
    /// </summary>
    /// <param name="count">The number of active sessions.</param>
    public void SetActiveSessions(long count)
    {
        // Overwrites rather than adds; callers pass the full current count, not a delta.
        _activeSessions = count;
    }
}
