using System.Net;

namespace CYLATRO.Wawi.Rest.Contracts.Exceptions.Handling;

/// <summary>
/// The response rule for exceptions of type <typeparamref name="TException"/>.
/// </summary>
public interface IRestExceptionRule<TException>
    where TException : Exception
{
    /// <summary>Applies the rule to every such exception.</summary>
    IRestExceptionRule<TException> Always();

    /// <summary>Answers with the status code.</summary>
    IRestExceptionRule<TException> RespondWith(HttpStatusCode statusCode);

    /// <summary>Puts the exception's error code in the response.</summary>
    IRestExceptionRule<TException> ErrorCode(Func<TException, string> errorCode);
}
