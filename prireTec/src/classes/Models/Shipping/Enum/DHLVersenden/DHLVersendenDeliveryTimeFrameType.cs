namespace prireTec.classes.Models.Shipping.Enum.DHLVersenden
{
    /// <summary>
    /// Das Zeitfenster der Zustellung (Kurier) einer Versandart mit DHL Versenden, wie gespeichert; die Nummern sind die
    /// der Auswahl in den Einstellungen (DHLVersendenDeliveryTimeFrameTypes). JustBeforeDeliveryDepot nennt das Kurier-Panel
    /// (kein Zeitfenster gewählt); seine Nummer nennt keine Datei: gewählt, hinter den übrigen.
    /// </summary>
    public enum DHLVersendenDeliveryTimeFrameType
    {
        None = 0,
        Item10001200 = 1,
        Item12001400 = 2,
        Item14001600 = 3,
        Item16001800 = 4,
        Item18002000 = 5,
        Item19002100 = 6,
        JustBeforeDeliveryDepot = 7
    }
}
