namespace prireTec.classes.Models.Shipping.Enum.DhlGkvApi3
{
    /// <summary>
    /// Die Höhe der Transportversicherung (Euro), wie bei der Versandart gespeichert (DHL Geschäftskunden-API 3). Die Nummern sind die der Auswahl in den
    /// Einstellungen der Versandart.
    /// </summary>
    public enum DhlGkvInsuranceTypes
    {
        UpTo2500 = 2500,
        UpTo25000 = 25000,
    }
}
