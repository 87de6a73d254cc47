using System.Threading;
using System.Threading.Tasks;

namespace CYLATRO.Framework.CQRS.Commands.Abstractions
{
    /// <summary>
    /// Runs the commands of one type and returns their result.
    /// </summary>
    public interface ICommandHandler<in TCommand, TResult>
        where TCommand : ICommand<TResult>
    {
        Task<TResult> HandleAsync(TCommand command, CancellationToken cancellationToken);
    }
}
