using System.Diagnostics;

namespace CYLATRO.Framework.EventBus.Server.Observability;

/// <summary>
/// Provides <see cref="ActivitySource"/> and tags for subscription filtering tracing.
/// </summary>
public static class RoutingTracing
{
    /// <summary>
    /// The name of the activity source for routing.
    /// </summary>
    public const string ActivitySourceName = "CYLATRO.MessageBroker.Routing";
    /// <summary>
    /// The version of the activity source.
    /// </summary>
    public const string ActivitySourceVersion = "1.0.0";
    /// <summary>
    /// The activity source instance for routing tracing.
    /// </summary>
    public static readonly ActivitySource ActivitySource = new ActivitySource(
        ActivitySourceName, ActivitySourceVersion);
    /// <summary>
    /// The activity name for filter evaluation.
    /// </summary>
    public const string FilterEvaluate = "routing.filter.evaluate";
    /// <summary>
    /// The activity name for filter parsing.
    /// </summary>
    public const string FilterParse = "routing.filter.parse";
    /// <summary>
    /// The activity name for topic matching.
    /// </summary>
    public const string TopicMatch = "routing.topic.match";
    /// <summary>
    /// The tag key for filter expressions.
    /// </summary>
    public const string TagFilter = "routing.filter";
    /// <summary>
    /// The tag key for the filter expression text.
    /// </summary>
    public const string TagFilterExpression = "routing.filter.expression";
    /// <summary>
    /// The tag key for the topic.
    /// </summary>
    public const string TagTopic = "routing.topic";
    /// <summary>
    /// The tag key for the event type name.
    /// </summary>
    public const string TagEventType = "routing.event.type";
    /// <summary>
    /// The tag key for the event scope.
    /// </summary>
    public const string TagEventScope = "routing.event.scope";
    /// <summary>
    /// The tag key for the match result.
    /// </summary>
    public const string TagMatchResult = "routing.match.result";
    /// <summary>
    /// The tag key for the filter complexity score.
    /// </summary>
    public const string TagFilterComplexity = "routing.filter.complexity";
    /// <summary>
    /// The tag key for error codes.
    /// </summary>
    public const string TagErrorCode = "routing.error.code";
    /// <summary>
    /// The tag key for error messages.
    /// </summary>
    public const string TagErrorMessage = "routing.error.message";
}
