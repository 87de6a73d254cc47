namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.Shop.Exceptions;

/// <summary>
/// Credentials or the shop URL needed for the requested shop command are missing.
/// </summary>
public sealed class ShopCredentialsIncompleteException : System.Exception
{
    /// <summary>
    /// Raised when the shop URL or the credentials a command needs are missing.
    /// </summary>
    public ShopCredentialsIncompleteException()
    {
    }

    public ShopCredentialsIncompleteException(string message)
        : base(message)
    {
    }

    public ShopCredentialsIncompleteException(string message, System.Exception innerException)
        : base(message, innerException)
    {
    }
}
