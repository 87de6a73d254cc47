/*
 * Builds the closed handler interface for each command's runtime type and lets
 * MediatorHandlerInvoker resolve that handler from the service provider and call its HandleAsync.
 * The handler's own task is returned. A null command throws before any lookup.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using CYLATRO.Framework.CQRS.Commands.Abstractions;

namespace CYLATRO.Framework.CQRS
{
    /// <summary>
    /// Runs each command through the <see cref="ICommandHandler{TCommand}"/> or
    /// <see cref="ICommandHandler{TCommand, TResult}"/> registered for the command's type.
    /// </summary>
    public class CommandsMediator : ICommandsMediator
    {
        private readonly IServiceProvider _serviceProvider;

        public CommandsMediator(IServiceProvider serviceProvider)
        {
            this._serviceProvider = serviceProvider ?? throw new ArgumentNullException(nameof(serviceProvider));
        }

        public Task RunAsync(ICommand command, CancellationToken cancellationToken = default)
        {
            if (command == null)
            {
                throw new ArgumentNullException(nameof(command));
            }

            // The lookup uses the command's runtime type, so a handler must be registered for the
            // concrete command class, not for the type the caller holds.
            var handlerType = typeof(ICommandHandler<>).MakeGenericType(command.GetType());
            return (Task)MediatorHandlerInvoker.Invoke(this._serviceProvider, handlerType, command, cancellationToken);
        }

        public Task<TResult> RunAsync<TResult>(ICommand<TResult> command, CancellationToken cancellationToken = default)
        {
            if (command == null)
            {
                throw new ArgumentNullException(nameof(command));
            }

            // For a command class Foo implementing ICommand<int>, this builds ICommandHandler<Foo,
            // int>.
            var handlerType = typeof(ICommandHandler<,>).MakeGenericType(command.GetType(), typeof(TResult));
            return (Task<TResult>)MediatorHandlerInvoker.Invoke(this._serviceProvider, handlerType, command, cancellationToken);
        }
    }
}
