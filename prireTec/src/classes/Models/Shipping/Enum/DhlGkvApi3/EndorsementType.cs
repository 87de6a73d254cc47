namespace prireTec.classes.Models.Shipping.Enum.DhlGkvApi3
{
    /// <summary>
    /// Was mit einer unzustellbaren internationalen Sendung geschieht, wie bei der Versandart gespeichert (DHL Geschäftskunden-API 3). Die Nummern sind die der Auswahl in den
    /// Einstellungen der Versandart.
    /// </summary>
    public enum EndorsementType
    {
        Immediate = 0,
        Abandonment = 1,
    }
}
