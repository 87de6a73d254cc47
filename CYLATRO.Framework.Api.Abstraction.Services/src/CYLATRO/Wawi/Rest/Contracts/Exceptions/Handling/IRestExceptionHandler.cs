namespace CYLATRO.Wawi.Rest.Contracts.Exceptions.Handling;

/// <summary>
/// The REST host's mapping of exceptions to responses, handed in by the host.
/// </summary>
public interface IRestExceptionHandler
{
    /// <summary>
    /// Starts the rule for exceptions of type <typeparamref name="TException"/>.
    /// </summary>
    IRestExceptionRule<TException> On<TException>()
        where TException : Exception;
}
