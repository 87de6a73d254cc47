namespace prireTec.classes.Models.Shipping.Enum.UPS
{
    /// <summary>
    /// Die Versandart (Service) von UPS, wie bei der Versandart gespeichert; die Nummern sind die der Auswahl in den
    /// Einstellungen der Versandart.
    /// </summary>
    public enum UpsShipmentTypes
    {
        UPSStandard = 0,
        UPSExpress = 1,
        UPSSaver = 2,
        UPSExpedited = 3,
        UPSExpressPlus = 4,
        UPSExpress1200 = 5,
    }
}
