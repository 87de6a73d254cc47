namespace CYLATRO.Framework.CQRS.Commands.Abstractions
{
    /// <summary>
    /// A command with a result, run by its <see cref="ICommandHandler{TCommand, TResult}"/>.
    /// </summary>
    /// <typeparam name="TResult">The type of the result.</typeparam>
    public interface ICommand<TResult>
    {
    }
}
