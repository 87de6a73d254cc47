namespace prireTec.classes.Models.Shipping.Enum.DhlExpressGws
{
    /// <summary>
    /// Die Zustellzeit von DHL Express (GWS), wie bei der Versandart gespeichert. Die Nummern sind die der Auswahl in den
    /// Einstellungen der Versandart.
    /// </summary>
    public enum DhlExpressGwsTimes
    {
        None = 0,
        Nine = 1,
        Ten = 2,
        TenThirty = 3,
        Twelve = 4,
    }
}
