namespace prireTec.classes.Models.Shipping.Enum.DHLVersenden
{
    /// <summary>
    /// Das Mindestalter der Identitätsprüfung mit DHL Versenden, wie gespeichert; die Nummern sind die der Auswahl in den
    /// Einstellungen (DHLVersendenIdentCheckMinAgeTypes: None ist 2).
    /// </summary>
    public enum DHLVersendenIdentCheckMinAgeType
    {
        A16 = 0,
        A18 = 1,
        None = 2
    }
}
