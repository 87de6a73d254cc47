namespace prireTec.classes.Models.Shipping.Enum.GLS
{
    /// <summary>
    /// Die Zustellzeit des GLS Express-Pakets, wie bei der Versandart gespeichert. Die Nummern sind die der Auswahl in den Einstellungen der Versandart.
    /// </summary>
    public enum GlsDeliveryTime
    {
        None = 0,
        BeforeEight = 1,
        BeforeNine = 2,
        BeforeTen = 3,
        BeforeTwelve = 4,
    }
}
