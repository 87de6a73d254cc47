namespace prireTec.classes.Models.Shipping.Enum.DhlGkvApi4
{
    /// <summary>
    /// Das Mindestalter des Empfängers, wie bei der Versandart gespeichert (DHL Geschäftskunden-API 4). Die Nummern sind die der Auswahl in den
    /// Einstellungen der Versandart.
    /// </summary>
    public enum MinAge
    {
        NotSet = 0,
        A16 = 1,
        A18 = 2,
    }
}
