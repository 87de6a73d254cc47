using System.Threading;
using System.Threading.Tasks;

namespace CYLATRO.Framework.CQRS.Commands.Abstractions
{
    /// <summary>
    /// Runs the commands of one type.
    /// </summary>
    public interface ICommandHandler<in TCommand>
        where TCommand : ICommand
    {
        Task HandleAsync(TCommand command, CancellationToken cancellationToken);
    }
}
