namespace prireTec.classes.Models.Shipping.Enum.DHLVersenden
{
    /// <summary>
    /// Das Zeitfenster der Kurierzustellung am Abend, wie gespeichert; die Nummern sind die der Auswahl in den Einstellungen
    /// (DHLVersendenCourierDeliveryTimeFrameTypes).
    /// </summary>
    public enum DHLVersendenCourierDeliveryTimeFrameType
    {
        None = 0,
        From1800To2000 = 1,
        From1900To2100 = 2
    }
}
