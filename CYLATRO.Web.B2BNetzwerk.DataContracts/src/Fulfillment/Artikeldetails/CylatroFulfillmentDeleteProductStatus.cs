namespace CYLATRO.Web.B2BNetzwerk.DataContracts.Fulfillment.Artikeldetails
{
    /// <summary>
    /// The state of one product of a deletion in the fulfillment network.
    /// </summary>
    public enum CylatroFulfillmentDeleteProductStatus
    {
        Wartend,
        Geloescht,
        Fehler
    }
}
