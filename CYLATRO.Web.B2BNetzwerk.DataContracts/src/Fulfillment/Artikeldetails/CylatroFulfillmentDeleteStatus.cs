namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment.Artikeldetails
{
    /// <summary>
    /// The state of a deletion of products in the fulfillment network (the delete dialog closes at Abgeschlossen and
    /// lets the user close it at Fehler).
    /// </summary>
    public enum CylatroFulfillmentDeleteStatus
    {
        Idle,
        Loeschvorgang,
        Abgeschlossen,
        Fehler
    }
}
