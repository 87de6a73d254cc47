namespace prireTec.classes.Models.Shipping.Enum.DHLVersenden
{
    /// <summary>
    /// Die Vorausverfügung (Kurier) einer Versandart mit DHL Versenden, wie gespeichert; die Nummern sind die der Auswahl in
    /// den Einstellungen (DHLVersendenEndorsmentTypes). Incomplete und OnlyValidIdentCheck nennt das Kurier-Panel
    /// (Rücksetzwert bzw. Rückfall der leeren Liste); ihre Nummern nennt keine Datei: gewählt, hinter den übrigen.
    /// </summary>
    public enum DHLVersendenEndorsmentType
    {
        None = 0,
        Sozu = 1,
        Zwzu = 2,
        Incomplete = 3,
        OnlyValidIdentCheck = 4
    }
}
