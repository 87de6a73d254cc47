using System.Diagnostics.Metrics;

namespace CYLATRO.Framework.EventBus.Server.Observability;

/// <summary>
/// Provides metrics for subscription filtering operations.
/// </summary>
public class RoutingMetrics
{
    /// <summary>
    /// Gets the meter used for routing metrics.
    /// </summary>
    private readonly Meter                            _meter;
    /// <summary>
    /// Counters only ever grow by one per call, so rates and ratios are computed downstream; for
    /// example 100 evaluations with 70 matches and 30 non-matches gives a 70% match rate.
    /// </summary>
    private readonly Counter<long>         _filterEvaluationsCounter;
    private readonly Counter<long>         _filterMatchesCounter;
    private readonly Counter<long>         _filterNonMatchesCounter;
    private readonly Counter<long>         _filterErrorsCounter;
    private readonly Counter<long>         _filterParsedCounter;
    private readonly Counter<long>         _filterParseErrorsCounter;
    private readonly Histogram<double> _filterEvaluationDuration;
    private readonly Histogram<double> _filterParseDuration;

    /// <summary>
    /// Initializes a new instance of the <see cref="RoutingMetrics"/> class.
    /// </summary>
    /// <param name="meterFactory">
    /// The <see cref="IMeterFactory"/> used to create the meter.
    /// </param>
    public RoutingMetrics(IMeterFactory? meterFactory = null)
    {
        // When no factory is given, a standalone meter is created and never disposed; with a
        // factory, the meter's lifetime belongs to the factory.
        _meter = meterFactory?.Create("CYLATRO.MessageBroker.Routing") ??
                   new Meter("CYLATRO.MessageBroker.Routing");

        // Evaluations, matches and non-matches are separate counters, so matches plus non-matches
        // need not equal evaluations when an evaluation errors.
        _filterEvaluationsCounter = _meter.CreateCounter<long>(
            "routing.filter.evaluations.total", description: "Total number of filter evaluations");

        _filterMatchesCounter = _meter.CreateCounter<long>(
            "routing.filter.matches.total", description: "Total number of filter matches");

        _filterNonMatchesCounter = _meter.CreateCounter<long>(
            "routing.filter.non_matches.total", description: "Total number of filter non-matches");

        _filterErrorsCounter = _meter.CreateCounter<long>(
            "routing.filter.errors.total", description: "Total number of filter evaluation errors");

        _filterParsedCounter = _meter.CreateCounter<long>(
            "routing.filter.parsed.total", description: "Total number of filter expressions parsed");

        _filterParseErrorsCounter = _meter.CreateCounter<long>(
            "routing.filter.parse_errors.total", description: "Total number of filter parse errors");

        // Durations are recorded in milliseconds as doubles, so callers must convert elapsed time
        // themselves, e.g. Stopwatch elapsed ticks into fractional milliseconds.
        _filterEvaluationDuration = _meter.CreateHistogram<double>(
            "routing.filter.evaluation.duration", "ms", "Duration of filter evaluations");

        _filterParseDuration = _meter.CreateHistogram<double>(
            "routing.filter.parse.duration", "ms", "Duration of filter parsing");
    }

    /// <summary>
    /// Increments the counter for filter evaluations.
    /// </summary>
    public void IncrementFilterEvaluations()
    {
        _filterEvaluationsCounter.Add(1);
    }

    /// <summary>
    /// Increments the counter for filter matches.
    /// </summary>
    public void IncrementFilterMatches()
    {
        _filterMatchesCounter.Add(1);
    }

    /// <summary>
    /// Increments the counter for filter non-matches.
    /// </summary>
    public void IncrementFilterNonMatches()
    {
        _filterNonMatchesCounter.Add(1);
    }

    /// <summary>
    /// Increments the counter for filter evaluation errors.
    /// </summary>
    public void IncrementFilterErrors()
    {
        _filterErrorsCounter.Add(1);
    }

    /// <summary>
    /// Increments the counter for filter expressions parsed.
    /// </summary>
    public void IncrementFilterParsed()
    {
        _filterParsedCounter.Add(1);
    }

    /// <summary>
    /// Increments the counter for filter parse errors.
    /// </summary>
    public void IncrementFilterParseErrors()
    {
        _filterParseErrorsCounter.Add(1);
    }

    /// <summary>
    /// Records the duration of a filter evaluation.
    /// </summary>
    /// <param name="durationMs">The duration in milliseconds.</param>
    public void RecordFilterEvaluationDuration(double durationMs)
    {
        // The value is recorded as given; negative or non-finite durations are not rejected here.
        _filterEvaluationDuration.Record(durationMs);
    }

    /// <summary>
    /// Records the duration of filter parsing.
    /// </summary>
    /// <param name="durationMs">The duration in milliseconds.</param>
    public void RecordFilterParseDuration(double durationMs)
    {
        _filterParseDuration.Record(durationMs);
    }
}
