namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.Shop.Exceptions;

/// <summary>
/// No license key exists for this sales channel and shop URL.
/// </summary>
public sealed class ShopModuleLicenseKeyRequiredException : System.Exception
{
    /// <summary>
    /// Signals that no license key is stored for this sales channel and shop URL.
    /// </summary>
    public ShopModuleLicenseKeyRequiredException()
    {
    }

    public ShopModuleLicenseKeyRequiredException(string message)
        : base(message)
    {
    }

    public ShopModuleLicenseKeyRequiredException(string message, System.Exception innerException)
        : base(message, innerException)
    {
    }
}
