namespace CYLATRO.Wawi.Verkaufskanaele.Core.Contracts.ShopBased.SCX.Enums;

/// <summary>
/// Defines the list of all SCX Events.
/// </summary>
/// <remarks>
/// Naming of the enum values here are equals to the event names defined by SCX.
/// </remarks>
public enum ScxEventType
{
    /// <summary>
    /// Values start at 100 and follow SCX event names exactly, so renaming a member breaks name
    /// matching.
    /// </summary>
    ChannelOrder = 100,
    ChannelOrderStatusUpdate = 101,
    ChannelOrderAddressUpdate = 102,

    /// <remarks>
    /// This event is no longer documented on the SCX developer portal page. It has been added retroactively for completeness.
    /// </remarks>
    ChannelOfferListingInProgress = 103,

    /// <summary>
    /// Numbering stays contiguous from 100 to 108, including the retroactively added 103.
    /// </summary>
    ChannelOfferListingSuccessful = 104,
    ChannelOfferListingFailed = 105,
    OrderCancellationAccepted = 106,
    OrderCancellationDenied = 107,
    OrderInvoice = 108
}
