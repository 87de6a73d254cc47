namespace prireTec.classes.Models.Shipping.Enum.DhlGkvApi4
{
    /// <summary>
    /// Was mit einer unzustellbaren internationalen Sendung geschieht, wie bei der Versandart gespeichert (DHL Geschäftskunden-API 4). Die Nummern sind die der Auswahl in den
    /// Einstellungen der Versandart.
    /// </summary>
    public enum EndorsementType
    {
        Return = 0,
        Abandon = 1,
    }
}
