/*
 * Turns a subscription filter string into a small expression tree once and then evaluates that
 * tree against CloudEvents. ParseFilter splits the text on top-level " or ", then " and ", and
 * parses each remaining piece with one of four anchored regex forms: type prefix, exact type,
 * scope list or subject wildcard. Matches walks the tree recursively, and IsValidFilter simply
 * runs ParseFilter. Both public entry points open a tracing activity and report counts and
 * durations to RoutingMetrics. Parse errors are wrapped in ArgumentException, while evaluation
 * errors are rethrown unchanged.
 */
using System.Diagnostics;
using CloudNative.CloudEvents;
using CYLATRO.Framework.EventBus.Abstraction;
using CYLATRO.Framework.EventBus.Server.Abstraction.Routing;
using CYLATRO.Framework.EventBus.Server.Observability;
using Microsoft.Extensions.Logging;

namespace CYLATRO.Framework.EventBus.Server.Routing;

/// <summary>
/// Implementation of subscription filter evaluation using CloudEvents attributes.
/// Supports filtering based on type, subject, and extension attributes.
/// </summary>
public sealed class SubscriptionFilterEngine : ISubscriptionFilterEngine
{
    private readonly ILogger<SubscriptionFilterEngine> _logger;
    private readonly RoutingMetrics _metrics;

    /// <summary>
    /// Both dependencies are required and checked here, so later code uses them without null
    /// checks.
    /// </summary>
    public SubscriptionFilterEngine(ILogger<SubscriptionFilterEngine> logger, RoutingMetrics metrics)
    {
        _logger = logger ?? throw new ArgumentNullException(nameof(logger));
        _metrics = metrics ?? throw new ArgumentNullException(nameof(metrics));
    }

    /// <summary>
    /// Simple expression-based filter syntax:
    /// - "type startsWith 'module.product.'"
    /// - "type == 'module.product.created'"
    /// - "extensions.scope in ('Warenkorb', 'Angebot')"
    /// - "subject matches 'customer/*'"
    /// - "type startsWith 'module.product.' and extensions.scope == 'Warenkorb'"
    /// - "type == 'order.created' or type == 'order.updated'"
    /// </summary>
    private Expression ParseExpression(string filterString)
    {
        var orParts = SplitByOperator(filterString, " or ");
        if (orParts.Count > 1)
        {
            return new OrExpression(orParts.Select(p => ParseExpression(p)).ToList());
        }

        var andParts = SplitByOperator(filterString, " and ");
        if (andParts.Count > 1)
        {
            return new AndExpression(andParts.Select(p => ParseExpression(p)).ToList());
        }

        return ParseAtomicExpression(filterString);
    }

    /// <summary>
    /// Splits only on operators outside quotes and at parenthesis depth 0. For example,
    /// "extensions.scope in ('A','B') and type == 'x'" splits once, because the commas and text
    /// inside the parentheses are never split points.
    /// </summary>
    private List<string> SplitByOperator(string input, string op)
    {
        var parts = new List<string>();
        var current = new System.Text.StringBuilder();
        bool inQuote = false;
        int depth = 0;

        for (int i = 0; i < input.Length; i++)
        {
            char c = input[i];
            // An apostrophe preceded by a backslash does not toggle quote state, so \' inside a
            // value does not end the quoted text during splitting.
            if (c == '\'' && (i == 0 || input[i - 1] != '\\'))
            {
                inQuote = !inQuote;
            }

            if (!inQuote)
            {
                if (c == '(') depth++;
                else if (c == ')') depth--;

                // The operator text includes its surrounding spaces and is matched
                // case-insensitively, so " OR " also splits but "color" never matches " or ".
                if (depth == 0 && input.Substring(i).StartsWith(op, StringComparison.OrdinalIgnoreCase))
                {
                    parts.Add(current.ToString().Trim());
                    current.Clear();
                    // Together with the loop's i++, this skips past the whole operator so none of
                    // its characters reach the next part.
                    i += op.Length - 1;
                    continue;
                }
            }
            current.Append(c);
        }
        // A trailing operator leaves an empty last part. For example, "type == 'a' or " yields
        // ["type == 'a'", ""], and the empty part later fails atomic parsing with an
        // ArgumentException.
        parts.Add(current.ToString().Trim());
        // When no split happened, the untrimmed input is returned so the caller falls through to
        // the next operator or to atomic parsing.
        return parts.Count > 1 ? parts : new List<string> { input };
    }

    /// <summary>
    /// Each pattern is anchored at both ends and case-insensitive on its keyword. Quoted values
    /// must be non-empty and cannot contain an apostrophe, so 'it''s' or '' never match.
    /// </summary>
    private Expression ParseAtomicExpression(string filterString)
    {
        // Pattern: type startsWith 'value'
        var typeStartsWithMatch = System.Text.RegularExpressions.Regex.Match(
            filterString,
            @"^type\s+startsWith\s+'([^']+)'$",
            System.Text.RegularExpressions.RegexOptions.IgnoreCase);

        if (typeStartsWithMatch.Success)
        {
            return new TypeStartsWithExpression(typeStartsWithMatch.Groups[1].Value);
        }

        // Pattern: type == 'value'
        var typeEqualsMatch = System.Text.RegularExpressions.Regex.Match(
            filterString,
            @"^type\s+==\s+'([^']+)'$",
            System.Text.RegularExpressions.RegexOptions.IgnoreCase);

        if (typeEqualsMatch.Success)
        {
            return new TypeEqualsExpression(typeEqualsMatch.Groups[1].Value);
        }

        // Pattern: extensions.scope in ('Scope1', 'Scope2')
        var scopeInMatch = System.Text.RegularExpressions.Regex.Match(
            filterString,
            @"^extensions\.scope\s+in\s+\(([^)]+)\)$",
            System.Text.RegularExpressions.RegexOptions.IgnoreCase);

        if (scopeInMatch.Success)
        {
            // Items are split on commas, stripped of whitespace and either quote character, and
            // blank items are dropped. For example, "'Warenkorb', \"Angebot\", " becomes
            // ["Warenkorb", "Angebot"].
            var scopesStr = scopeInMatch.Groups[1].Value;
            var scopes = scopesStr
                .Split(',')
                .Select(s => s.Trim().Trim('\'', '"'))
                .Where(s => !string.IsNullOrWhiteSpace(s))
                .ToList();

            return new ScopeInExpression(scopes);
        }

        // Pattern: subject matches 'pattern'
        var subjectMatchesMatch = System.Text.RegularExpressions.Regex.Match(
            filterString,
            @"^subject\s+matches\s+'([^']+)'$",
            System.Text.RegularExpressions.RegexOptions.IgnoreCase);

        if (subjectMatchesMatch.Success)
        {
            return new SubjectMatchesExpression(subjectMatchesMatch.Groups[1].Value);
        }

        // Any text that fits none of the four forms, including a parenthesised sub-expression,
        // ends up here.
        throw new ArgumentException($"Unknown filter syntax: {filterString}");
    }

    private bool EvaluateExpression(CloudEvent cloudEvent, Expression expression)
    {
        // All and Any short-circuit, so evaluation stops at the first false child of an And node
        // or the first true child of an Or node. Type checks ignore case, but the scope check uses
        // string.Equals, which is ordinal and case-sensitive.
        return expression switch
        {
            AndExpression andExpr => andExpr.Expressions.All(e => EvaluateExpression(cloudEvent, e)),
            OrExpression orExpr => orExpr.Expressions.Any(e => EvaluateExpression(cloudEvent, e)),
            TypeStartsWithExpression typeStartsWithExpr => cloudEvent.Type.StartsWith(typeStartsWithExpr.Prefix,
                StringComparison.OrdinalIgnoreCase),
            ScopeInExpression scopeInExpr => scopeInExpr.Scopes.Any(x => x.Equals(cloudEvent.GetEventScope().ToString())),
            TypeEqualsExpression typeEqualsExpr => cloudEvent.Type.Equals(typeEqualsExpr.ExactType,
                StringComparison.OrdinalIgnoreCase),
            SubjectMatchesExpression subjectMatchesExpr => MatchesPattern(cloudEvent.Subject, subjectMatchesExpr.Pattern),
            _ => throw new InvalidOperationException($"Unknown expression type: {expression.GetType().Name}")
        };
    }

    /// <summary>
    /// A null subject never matches, whatever the pattern.
    /// </summary>
    private bool MatchesPattern(string? subject, string pattern)
    {
        if (subject == null)
        {
            return false;
        }

        var regexPattern = "^" + System.Text.RegularExpressions.Regex.Escape(pattern).Replace("\\*", ".*") + "$";
        return System.Text.RegularExpressions.Regex.IsMatch(subject, regexPattern, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
    }

    // Expression tree node types for filter evaluation
    private abstract class Expression
    {
    }

    /// <summary>
    /// And and Or nodes keep their children in the order they appeared in the text, and
    /// EvaluateExpression visits them in that order.
    /// </summary>
    private class AndExpression(List<Expression> expressions) : Expression
    {
        public List<Expression> Expressions { get; } = expressions;
    }

    private class OrExpression(List<Expression> expressions) : Expression
    {
        public List<Expression> Expressions { get; } = expressions;
    }

    private class TypeStartsWithExpression(string prefix) : Expression
    {
        public string Prefix { get; } = prefix;
    }

    private class TypeEqualsExpression(string exactType) : Expression
    {
        public string ExactType { get; } = exactType;
    }

    private class ScopeInExpression(List<string> scopes) : Expression
    {
        public List<string> Scopes { get; } = scopes;
    }

    private class SubjectMatchesExpression(string pattern) : Expression
    {
        public string Pattern { get; } = pattern;
    }

    /// <summary>
    /// Pairs the original text with its parsed tree. Matches accepts only this private type, so
    /// only filters produced by this engine's ParseFilter can be evaluated.
    /// </summary>
    private class FilterExpression : IFilterExpression
    {
        public FilterExpression(string filterString, Expression expression)
        {
            FilterString = filterString;
            Expression = expression;
        }

        public string FilterString { get; }
        public Expression Expression { get; }
    }

    #region ISubscriptionFilterEngine Implementation

    /// <inheritdoc/>
    public IFilterExpression ParseFilter(string filterString)
    {
        // The activity starts before validation, so a blank filter still opens and closes an
        // activity but records no metrics.
        using var activity = RoutingTracing.ActivitySource.StartActivity("routing.filter.parse", ActivityKind.Internal);
        var stopwatch = Stopwatch.StartNew();

        // This check sits outside the try block, so blank input throws this message directly
        // instead of the wrapped "Invalid filter syntax" form, and nothing is logged.
        if (string.IsNullOrWhiteSpace(filterString))
            throw new ArgumentException("Filter string cannot be null or empty.", nameof(filterString));

        try
        {
            activity?.SetTag("routing.filter.expression", filterString);
            // Counted before parsing, so this counter includes attempts that later fail and are
            // also counted as parse errors.
            _metrics.IncrementFilterParsed();

            // The trimmed text is parsed, but the untrimmed original is what gets stored in
            // FilterExpression and shown in traces.
            var expression = ParseExpression(filterString.Trim());
            activity?.SetStatus(ActivityStatusCode.Ok);
            
            stopwatch.Stop();
            _metrics.RecordFilterParseDuration(stopwatch.Elapsed.TotalMilliseconds);
            
            return new FilterExpression(filterString, expression);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to parse filter: {FilterString}", filterString);
            _metrics.IncrementFilterParseErrors();
            activity?.SetStatus(ActivityStatusCode.Error, ex.Message);
            activity?.AddException(ex);
            
            stopwatch.Stop();
            _metrics.RecordFilterParseDuration(stopwatch.Elapsed.TotalMilliseconds);
            
            // Every parse failure is rethrown as ArgumentException with the original exception as
            // its inner exception. A bad atom therefore reads "Invalid filter syntax: Unknown
            // filter syntax: ...".
            throw new ArgumentException($"Invalid filter syntax: {ex.Message}", nameof(filterString), ex);
        }
    }

    /// <inheritdoc/>
    public bool Matches(CloudEvent cloudEvent, IFilterExpression filter)
    {
        using var activity = RoutingTracing.ActivitySource.StartActivity("routing.filter.evaluate", ActivityKind.Internal);
        var stopwatch = Stopwatch.StartNew();

        ArgumentNullException.ThrowIfNull(cloudEvent);
        ArgumentNullException.ThrowIfNull(filter);

        // Any IFilterExpression from another source is rejected before any evaluation metrics are
        // recorded.
        if (filter is not FilterExpression filterExpression)
            throw new ArgumentException("Invalid filter expression type.", nameof(filter));

        try
        {
            activity?.SetTag("routing.filter.expression", filterExpression.FilterString);
            activity?.SetTag("routing.event.type", cloudEvent.Type);
            activity?.SetTag("routing.event.scope", cloudEvent.GetEventScope().ToString());
            
            _metrics.IncrementFilterEvaluations();
            
            // Exactly one of the match or non-match counters is incremented per successful
            // evaluation, so together they add up to the number of evaluations that did not throw.
            var matches = EvaluateExpression(cloudEvent, filterExpression.Expression);
            
            if (matches)
                _metrics.IncrementFilterMatches();
            else
                _metrics.IncrementFilterNonMatches();

            activity?.SetTag("routing.match.result", matches);
            activity?.SetStatus(ActivityStatusCode.Ok);
            
            stopwatch.Stop();
            _metrics.RecordFilterEvaluationDuration(stopwatch.Elapsed.TotalMilliseconds);
            
            return matches;
        }
        catch (Exception ex)
        {
            activity?.SetStatus(ActivityStatusCode.Error, ex.Message);
            activity?.AddException(ex);
            
            stopwatch.Stop();
            _metrics.RecordFilterEvaluationDuration(stopwatch.Elapsed.TotalMilliseconds);
            
            // A bare throw keeps the original exception type and stack trace, unlike ParseFilter,
            // which wraps its exceptions.
            throw;
        }
    }

    /// <inheritdoc/>
    public bool IsValidFilter(string filterString)
    {
        // Blank input returns false without calling ParseFilter, so no activity is started and
        // nothing is logged.
        if (string.IsNullOrWhiteSpace(filterString))
            return false;
        
        try
        {
            // This runs the full ParseFilter, so checking an invalid filter still logs an error,
            // increments the parse-error counter and records a duration. The parsed result is
            // discarded.
            ParseFilter(filterString);
            return true;
        }
        catch
        {
            return false;
        }
    }

    #endregion
}
