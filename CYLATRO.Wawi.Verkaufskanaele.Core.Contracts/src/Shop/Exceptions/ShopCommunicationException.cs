namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.Shop.Exceptions;

/// <summary>
/// A command could not be delivered to the shop, or the response came back in a shape that
/// is not understood.
/// </summary>
public sealed class ShopCommunicationException : System.Exception
{
    /// <summary>
    /// Carries no status, unlike the status-based constructor of the connection test failure.
    /// </summary>
    public ShopCommunicationException()
    {
    }

    public ShopCommunicationException(string message)
        : base(message)
    {
    }

    public ShopCommunicationException(string message, System.Exception innerException)
        : base(message, innerException)
    {
    }
}
