/*
 * Exercises the command and query mediators that AddCQRS registers. Each request is resolved to
 * the handler registered for its request and result types, and the handler's result or exception
 * reaches the caller as it is. A request without any registered handler fails with
 * InvalidOperationException.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using CYLATRO.Framework.CQRS;
using CYLATRO.Framework.CQRS.Commands.Abstractions;
using CYLATRO.Framework.CQRS.Queries.Abstractions;
using Microsoft.Extensions.DependencyInjection;
using NSubstitute;
using NUnit.Framework;

namespace CYLATRO.Shared.Tests
{
    [TestFixture]
    public class MediatorTests
    {
        /// <summary>
        /// Empty requests covering three shapes: a command with a result, a command without one,
        /// and a query with a result.
        /// </summary>
        public sealed class SaveCommand : ICommand<int>
        {
        }

        public sealed class DeleteCommand : ICommand
        {
        }

        public sealed class CountQuery : IQuery<long>
        {
        }

        [Test]
        public async Task Mediators_HandTheRequestToItsRegisteredHandler()
        {
            var saveHandler = Substitute.For<ICommandHandler<SaveCommand, int>>();
            var deleteHandler = Substitute.For<ICommandHandler<DeleteCommand>>();
            var countHandler = Substitute.For<IQueryHandler<CountQuery, long>>();
            saveHandler.HandleAsync(Arg.Any<SaveCommand>(), Arg.Any<CancellationToken>()).Returns(5);
            countHandler.HandleAsync(Arg.Any<CountQuery>(), Arg.Any<CancellationToken>()).Returns(7L);
            // The generic AddSingleton infers the service type from the static type of each
            // substitute, which is the handler interface that the mediators look up.
            using var provider = new ServiceCollection()
                .AddCQRS()
                .AddSingleton(saveHandler)
                .AddSingleton(deleteHandler)
                .AddSingleton(countHandler)
                .BuildServiceProvider();
            using var scope = provider.CreateScope();
            var commands = scope.ServiceProvider.GetRequiredService<ICommandsMediator>();
            var queries = scope.ServiceProvider.GetRequiredService<IQueriesMediator>();
            var delete = new DeleteCommand();
            using var cancellation = new CancellationTokenSource();

            Assert.That(await commands.RunAsync(new SaveCommand()), Is.EqualTo(5));
            await commands.RunAsync(delete, cancellation.Token);
            Assert.That(await queries.QueryAsync(new CountQuery()), Is.EqualTo(7L));
            // Checks that the handler receives the very command instance and the caller's token,
            // not a copy or CancellationToken.None.
            await deleteHandler.Received(1).HandleAsync(delete, cancellation.Token);
        }

        [Test]
        public void RunAsync_HandlerFailsOrIsMissing_ThrowsItsOwnException()
        {
            var handler = Substitute.For<ICommandHandler<SaveCommand, int>>();
            handler.HandleAsync(Arg.Any<SaveCommand>(), Arg.Any<CancellationToken>()).Returns<Task<int>>(_ => throw new TimeoutException());
            var withHandler = new CommandsMediator(new ServiceCollection().AddSingleton(handler).BuildServiceProvider());
            // Both mediators are built directly over bare providers without AddCQRS; the second
            // has no handler for DeleteCommand at all.
            var withoutHandler = new CommandsMediator(new ServiceCollection().BuildServiceProvider());

            // The handler throws as soon as HandleAsync is called, and RunAsync must let the
            // TimeoutException itself out rather than wrap it.
            Assert.ThrowsAsync<TimeoutException>(() => withHandler.RunAsync(new SaveCommand()));
            Assert.ThrowsAsync<InvalidOperationException>(() => withoutHandler.RunAsync(new DeleteCommand()));
        }
    }
}
