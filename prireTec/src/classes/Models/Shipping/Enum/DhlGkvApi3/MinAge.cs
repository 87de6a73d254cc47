namespace prireTec.classes.Models.Shipping.Enum.DhlGkvApi3
{
    /// <summary>
    /// Das Mindestalter des Empfängers, wie bei der Versandart gespeichert (DHL Geschäftskunden-API 3). Die Nummern sind die der Auswahl in den
    /// Einstellungen der Versandart.
    /// </summary>
    public enum MinAge
    {
        None = 0,
        A16 = 1,
        A18 = 2,
    }
}
