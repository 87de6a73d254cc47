namespace prireTec.classes.Models.Shipping.Enum.DPDMeta
{
    /// <summary>
    /// Die Vorausverfügung einer Sendung mit DPD (Meta-API), wie bei der Versandart gespeichert; die Einstellungen
    /// setzen nur None.
    /// </summary>
    public enum DpdMetaEndorsementType
    {
        None = 0,
    }
}
