namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.Shop.Exceptions;

/// <summary>
/// The connection test did not get an answer from the shop in time.
///
/// It is distinct from <see cref="ShopConnectionTestFailedException" />, so a caller can
/// report an inconclusive result rather than a definitive failure.
/// </summary>
public sealed class ShopConnectionTestTimedOutException : System.Exception
{
    /// <summary>
    /// The parameterless constructor uses this fixed text instead of the base exception's default
    /// message.
    /// </summary>
    private const string DefaultMessage = "The shop did not complete the connection test in time.";

    public ShopConnectionTestTimedOutException()
        : base(DefaultMessage)
    {
    }

    public ShopConnectionTestTimedOutException(string message)
        : base(message)
    {
    }

    public ShopConnectionTestTimedOutException(string message, System.Exception innerException)
        : base(message, innerException)
    {
    }
}
