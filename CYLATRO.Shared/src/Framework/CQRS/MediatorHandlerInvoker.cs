using System;
using System.Reflection;
using System.Runtime.ExceptionServices;
using Microsoft.Extensions.DependencyInjection;

namespace CYLATRO.Framework.CQRS
{
    /// <summary>
    /// Resolves the handler of a command or query from the service provider and calls its
    /// HandleAsync.
    /// </summary>
    internal static class MediatorHandlerInvoker
    {
        public static object Invoke(IServiceProvider serviceProvider, Type handlerType, object request, object cancellationToken)
        {
            // GetRequiredService throws InvalidOperationException when no handler is registered.
            var handler = serviceProvider.GetRequiredService(handlerType);
            var method = handlerType.GetMethod("HandleAsync");

            try
            {
                return method.Invoke(handler, new[] { request, cancellationToken });
            }
            catch (TargetInvocationException exception) when (exception.InnerException != null)
            {
                // A handler that throws before its first await throws here; it is passed on unwrapped.
                ExceptionDispatchInfo.Capture(exception.InnerException).Throw();
                throw;
            }
        }
    }
}
