namespace CYLATRO.Data.Contracts.TransferObjects.Verkauf
{
    /// <summary>
    /// How far an order is delivered (nKomplettAusgeliefert of Verkauf.tAuftrag). No file gives the numbers: not delivered
    /// is 0, as a new order's flag; unknown leaves it to the delivery to decide.
    /// </summary>
    public enum KomplettAusgeliefertStatus
    {
        NotDelivered = 0,
        Unknown = -1
    }
}
