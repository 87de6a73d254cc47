namespace CYLATRO.Wawi.Marketplace.Scx.Core.Contracts.Domain.Enums
{
    /// <summary>
    /// The kind of a further channel's event (the marketplace window's events list): what its record is, which the
    /// window's "open" action opens. <see cref="Any"/> is the list filter's "all kinds". The numbers are chosen, as no
    /// file gives them.
    /// </summary>
    public enum ScxNotificationType
    {
        Any = 0,
        NotificationForeignEan = 1,
        NotificationIncomingOrder = 2,
        NotificationIncomingReturnOrder = 3,
        NotificationIncomingCreditNote = 4,
        NotificationOutdatedShopCategory = 5,
        /// <summary>A channel denied a cancellation that the seller asked for (chosen number).</summary>
        OrderCancellationDenied = 6,
        /// <summary>A channel did not take a return that the seller handed it (chosen number).</summary>
        OrderReturn = 7
    }
}
