namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.Shop.Exceptions;

/// <summary>
/// The running CYLATRO-Wawi version is not supported by the shop module.
/// </summary>
public sealed class ShopWawiVersionUnsupportedException : System.Exception
{
    /// <summary>
    /// Signals that the shop module does not support the running back-office version.
    /// </summary>
    public ShopWawiVersionUnsupportedException()
    {
    }

    public ShopWawiVersionUnsupportedException(string message)
        : base(message)
    {
    }

    public ShopWawiVersionUnsupportedException(string message, System.Exception innerException)
        : base(message, innerException)
    {
    }
}
