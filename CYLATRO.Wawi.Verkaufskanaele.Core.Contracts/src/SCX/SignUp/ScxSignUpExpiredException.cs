/*
 * Declares a sealed exception with the usual parameterless, message, and
 * message-plus-inner-exception constructors, each passing straight to System.Exception.
 */
namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.SCX.SignUp;

public sealed class ScxSignUpExpiredException : System.Exception
{
    public ScxSignUpExpiredException()
    {
    }

    public ScxSignUpExpiredException(string message)
        : base(message)
    {
    }

    public ScxSignUpExpiredException(string message, System.Exception innerException)
        : base(message, innerException)
    {
    }
}
