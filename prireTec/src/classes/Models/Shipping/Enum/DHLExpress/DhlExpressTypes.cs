namespace prireTec.classes.Models.Shipping.Enum.DHLExpress
{
    /// <summary>
    /// Die Express-Produkte von DHL Express, wie sie bei der Versandart gespeichert werden; die Nummern sind die der
    /// Auswahl in den Einstellungen der Versandart.
    /// </summary>
    public enum DhlExpressTypes
    {
        Nine = 0,
        Ten = 1,
        Twelve = 2,
        Early = 4,
        Evening = 5,
        Saturday = 6,
        Sunday = 7,
        OnTime = 8,
    }
}
