namespace CYLATRO.Data.Contracts.TransferObjects.Verkauf
{
    /// <summary>
    /// The kind of a sales document in Verkauf.tAuftrag (nType). Only the order's number is given: the order import looks
    /// orders up by nType = 1; the others follow it.
    /// </summary>
    public enum Auftragstyp
    {
        /// <summary>A customer's order.</summary>
        Auftrag = 1,

        /// <summary>An offer.</summary>
        Angebot = 2,

        /// <summary>A subscription (a recurring order).</summary>
        Subscription = 3
    }
}
