using System.Threading;
using System.Threading.Tasks;

namespace CYLATRO.Framework.CQRS.Commands.Abstractions
{
    /// <summary>
    /// Hands a command to the handler registered for its type.
    /// </summary>
    public interface ICommandsMediator
    {
        Task RunAsync(ICommand command, CancellationToken cancellationToken = default);

        Task<TResult> RunAsync<TResult>(ICommand<TResult> command, CancellationToken cancellationToken = default);
    }
}
