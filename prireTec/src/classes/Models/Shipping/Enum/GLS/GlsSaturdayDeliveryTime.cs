namespace prireTec.classes.Models.Shipping.Enum.GLS
{
    /// <summary>
    /// Die Zustellzeit des GLS Express-Pakets am Samstag, wie bei der Versandart gespeichert. Die Nummern sind die der Auswahl in den Einstellungen der Versandart.
    /// </summary>
    public enum GlsSaturdayDeliveryTime
    {
        None = 0,
        BeforeTen = 1,
        BeforeTwelve = 2,
    }
}
