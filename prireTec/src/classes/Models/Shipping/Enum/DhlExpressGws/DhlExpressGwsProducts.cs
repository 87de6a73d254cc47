namespace prireTec.classes.Models.Shipping.Enum.DhlExpressGws
{
    /// <summary>
    /// Das Produkt von DHL Express (GWS), wie bei der Versandart gespeichert. Die Nummern sind die der Auswahl in den
    /// Einstellungen der Versandart.
    /// </summary>
    public enum DhlExpressGwsProducts
    {
        ExpressDomestic = 0,
        ExpressWorldwide = 1,
        EconomySelect = 2,
    }
}
