namespace melveFen.Classes.Amazon.AmazonBusiness
{
    /// <summary>
    /// How taking over an Amazon order as a sales order ended (in no file of the first commit; the members
    /// <see cref="AmazonBusinessService"/> returns, in the order the orders list's take-over handles them). The orders
    /// list's control named them otherwise and is joined to these names: <see cref="WaehrungFehlt"/> is its message that the
    /// currency of the delivery country is not kept, <see cref="CustomErrorOccured"/> its message that the order could not
    /// be saved, with the further information.
    /// </summary>
    public enum AmazonBestelluebernahmeResult
    {
        Bestelluebernahme_Erfolgreich,
        TransferredToCylatro,
        CustomErrorOccured,
        ErrorErstelleLieferschein,
        PendingOrder,
        CanceledOrder,
        WaehrungFehlt,
        NoOrderPositions,
        LockObtainError
    }
}
