namespace prireTec.classes.Models.Shipping.Enum.DHLVersenden
{
    /// <summary>
    /// Die Übergabe-Art (Kurier) einer Versandart mit DHL Versenden, wie gespeichert; die Nummern sind die der Auswahl in den
    /// Einstellungen (DHLVersendenShipmentHandlingTypes). None: keine gewählt. ShipmentHandlingAllowed nennt das Kurier-Panel
    /// (Rückfall der leeren Liste); seine Nummer nennt keine Datei: gewählt, hinter den übrigen.
    /// </summary>
    public enum DHLVersendenShipmentHandlingType
    {
        None = 0,
        A = 1,
        B = 2,
        C = 3,
        D = 4,
        E = 5,
        ShipmentHandlingAllowed = 6
    }
}
