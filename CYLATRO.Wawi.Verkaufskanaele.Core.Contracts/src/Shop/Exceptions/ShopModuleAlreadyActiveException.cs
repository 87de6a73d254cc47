namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.Shop.Exceptions;

/// <summary>
/// The shop reported the licensed plugin as already active during activation.
/// </summary>
public sealed class ShopModuleAlreadyActiveException : System.Exception
{
    /// <summary>
    /// Signals a plugin that was already active during activation.
    /// </summary>
    public ShopModuleAlreadyActiveException()
    {
    }

    public ShopModuleAlreadyActiveException(string message)
        : base(message)
    {
    }

    public ShopModuleAlreadyActiveException(string message, System.Exception innerException)
        : base(message, innerException)
    {
    }
}
