namespace prireTec.classes.Models.Shipping.Enum.DHLVersenden
{
    /// <summary>
    /// Die Übergabe-Art (Kurier) einer Versandart mit DHL Versenden, wie gespeichert; die Nummern sind die der Auswahl in den
    /// Einstellungen (DHLVersendenShipmentHandlingTypes). None: keine gewählt.
    /// </summary>
    public enum DHLVersendenShipmentHandlingType
    {
        None = 0,
        A = 1,
        B = 2,
        C = 3,
        D = 4,
        E = 5
    }
}
