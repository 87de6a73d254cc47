namespace prireTec.classes.Models.Shipping.Enum.DPDMeta
{
    /// <summary>
    /// Der Grund der Ausfuhr einer internationalen Sendung mit DPD (Meta-API), wie bei der Versandart gespeichert. Die
    /// Nummern sind die der Auswahl in den Einstellungen der Versandart; Unknown steht für keinen gewählten Grund.
    /// </summary>
    public enum DpdMetaInternationalCustomExportReasons
    {
        Unknown = -1,
        Sale = 0,
        Replace = 1,
        Gift = 2,
    }
}
