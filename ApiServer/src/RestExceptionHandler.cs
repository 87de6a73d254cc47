/*
 * Turns exceptions from later middleware into JSON error responses. Modules call On<TException>()
 * to append a rule and configure it fluently. InvokeAsync answers a thrown exception with the
 * first rule that applies, which sets the status code and writes {status, errorCode, message}. The
 * defaults are status 500 and errorCode null. An exception that no rule applies to, or one thrown
 * after the response has started, is not caught and propagates unchanged.
 */
using System.Net;
using CYLATRO.Wawi.Rest.Contracts.Exceptions.Handling;

namespace ApiServer;

/// <summary>
/// Answers an exception of the REST routes (controllers and FastEndpoints) by the first rule the modules set up for
/// its type, with the rule's status code and the exception's error code and message; any other exception passes on.
/// </summary>
internal sealed class RestExceptionHandler : IRestExceptionHandler, IMiddleware
{
    /// <summary>
    /// Checked in insertion order, and the first rule that applies wins, even when it was
    /// registered for a base type.
    /// </summary>
    private readonly List<IRule> _rules = [];

    private interface IRule
    {
        bool Applies(Exception exception);

        Task RespondAsync(HttpContext context, Exception exception);
    }

    public IRestExceptionRule<TException> On<TException>()
        where TException : Exception
    {
        var rule = new Rule<TException>();
        _rules.Add(rule);
        return rule;
    }

    public async Task InvokeAsync(HttpContext context, RequestDelegate next)
    {
        // The exception filter runs before unwinding. Unmatched exceptions therefore keep their
        // stack and reach outer handlers, and a response already started is never given a new
        // status.
        try
        {
            await next(context);
        }
        catch (Exception exception) when (_rules.FirstOrDefault(rule => rule.Applies(exception)) is { } rule && !context.Response.HasStarted)
        {
            await rule.RespondAsync(context, exception);
        }
    }

    private sealed class Rule<TException> : IRestExceptionRule<TException>, IRule
        where TException : Exception
    {
        private bool _always;
        private HttpStatusCode _statusCode = HttpStatusCode.InternalServerError;
        private Func<TException, string>? _errorCode;

        public IRestExceptionRule<TException> Always()
        {
            _always = true;
            return this;
        }

        public IRestExceptionRule<TException> RespondWith(HttpStatusCode statusCode)
        {
            _statusCode = statusCode;
            return this;
        }

        public IRestExceptionRule<TException> ErrorCode(Func<TException, string> errorCode)
        {
            _errorCode = errorCode;
            return this;
        }

        /// <summary>
        /// A rule counts only once Always() was called, and it matches subclasses too. With
        /// On&lt;EntityNotFoundException&gt;().Always(), an EntityNotFoundException&lt;TKey&gt;
        /// also applies.
        /// </summary>
        public bool Applies(Exception exception) => _always && exception is TException;

        public Task RespondAsync(HttpContext context, Exception exception)
        {
            context.Response.StatusCode = (int)_statusCode;
            return context.Response.WriteAsJsonAsync(new
            {
                status = (int)_statusCode,
                errorCode = _errorCode?.Invoke((TException)exception),
                message = exception.Message,
            });
        }
    }
}
