namespace prireTec.classes.Models.Shipping.Enum.DHLShared
{
    /// <summary>
    /// Die Transportversicherung einer DHL-Sendung, wie bei der Versandart gespeichert. Die Nummern sind die der Auswahl in den Einstellungen der Versandart.
    /// </summary>
    public enum DhlInsuranceTypes
    {
        None = 0,
        UpTo2500 = 1,
        UpTo25000 = 2,
    }
}
