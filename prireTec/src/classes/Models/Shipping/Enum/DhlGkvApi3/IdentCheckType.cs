namespace prireTec.classes.Models.Shipping.Enum.DhlGkvApi3
{
    /// <summary>
    /// Die Art der Prüfung des Empfängers, wie bei der Versandart gespeichert (DHL Geschäftskunden-API 3). Die Nummern sind die der Auswahl in den
    /// Einstellungen der Versandart.
    /// </summary>
    public enum IdentCheckType
    {
        IdentCheck = 0,
        AgeCheck = 1,
    }
}
