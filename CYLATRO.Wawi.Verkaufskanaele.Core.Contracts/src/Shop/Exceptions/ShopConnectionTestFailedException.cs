using CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.Shop.Enums;

namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.Shop.Exceptions;

/// <summary>
/// The connection test reported a problem with the shop.
///
/// A timeout is reported separately as an inconclusive result
/// (<see cref="ShopConnectionTestTimedOutException" />).
/// </summary>
public sealed class ShopConnectionTestFailedException : System.Exception
{
    public ShopConnectionTestFailedException()
    {
    }

    public ShopConnectionTestFailedException(string message)
        : base(message)
    {
    }

    public ShopConnectionTestFailedException(string message, System.Exception innerException)
        : base(message, innerException)
    {
    }

    /// <summary>
    /// Only this constructor sets Status, so Status stays null when the exception is built from a
    /// plain message.
    /// </summary>
    public ShopConnectionTestFailedException(ShopConnectionTestStatus status)
        : base(GetMessage(status))
    {
        Status = status;
    }

    public ShopConnectionTestStatus? Status
    {
        get;
    }

    // The message is a fixed text per status: no shop-controlled text is concatenated in.
    private static string GetMessage(ShopConnectionTestStatus status)
    {
        // Any status not listed here, including ones added later, falls back to the generic
        // failure text.
        return status switch
        {
            ShopConnectionTestStatus.AuthenticationFailed =>
                "The shop rejected the sync user or the sync password.",
            ShopConnectionTestStatus.Unreachable =>
                "The shop could not be reached.",
            ShopConnectionTestStatus.IncompatibleVersion =>
                "The shop reported this CYLATRO-Wawi version as incompatible.",
            ShopConnectionTestStatus.InvalidResponse =>
                "The shop or the CYLATRO license server returned a response that could not be interpreted.",
            ShopConnectionTestStatus.NotConfigured =>
                "The shop URL is not a valid http:// or https:// address.",
            _ => "The connection test to the shop failed."
        };
    }
}
