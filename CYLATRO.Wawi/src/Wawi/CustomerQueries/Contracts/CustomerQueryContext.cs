namespace CYLATRO.Wawi.CustomerQueries.Contracts
{
    /// <summary>
    /// The list whose selected rows a query tab shows its user-defined queries for. No file gives the members' numbers.
    /// </summary>
    public enum CustomerQueryContext
    {
        Order,
        CustomerOrder,
        Einkauf,
        Einkaufsverwaltung,
        PreisanfrageListeModul,
        Abonnement,
        StornoBeleg,
        Lieferschein,
        Amazon,
        MarketplacePackageShipmentQry,
        Mittelbereich
    }
}
