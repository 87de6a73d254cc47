namespace CYLATRO.Framework.CQRS.Commands.Abstractions
{
    /// <summary>
    /// A command without a result, run by its <see cref="ICommandHandler{TCommand}"/>.
    /// </summary>
    public interface ICommand
    {
    }
}
