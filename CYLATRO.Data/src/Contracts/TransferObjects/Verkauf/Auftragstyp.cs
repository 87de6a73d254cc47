namespace CYLATRO.Data.Contracts.TransferObjects.Verkauf
{
    /// <summary>
    /// The kind of a sales document in Verkauf.tAuftrag (nType), numbered as the workflows' order types (melveFen's
    /// AuftragTyp: offer 0, order 1, transfer 2, subscription 3).
    /// </summary>
    public enum Auftragstyp
    {
        /// <summary>A customer's order.</summary>
        Auftrag = 1,

        /// <summary>An offer.</summary>
        Angebot = 0,

        /// <summary>A subscription (a recurring order).</summary>
        Subscription = 3
    }
}
