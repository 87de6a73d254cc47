namespace prireTec.classes.Models.Shipping.Enum.DHLVersenden
{
    /// <summary>
    /// Die Vorausverfügung (Kurier) einer Versandart mit DHL Versenden, wie gespeichert; die Nummern sind die der Auswahl in
    /// den Einstellungen (DHLVersendenEndorsmentTypes). None: keine gewählt.
    /// </summary>
    public enum DHLVersendenEndorsmentType
    {
        None = 0,
        Sozu = 1,
        Zwzu = 2
    }
}
