namespace prireTec.classes.Models.Shipping.Enum.DPDMeta
{
    /// <summary>
    /// Die Lieferbedingungen (Incoterms) einer internationalen Sendung mit DPD (Meta-API), wie bei der Versandart
    /// gespeichert. Die Nummern sind die der Auswahl in den Einstellungen der Versandart.
    /// </summary>
    public enum DpdMetaInternationalCustomTerms
    {
        None = 0,
        DAPNotCleared = 1,
        DDPExcTaxes = 2,
        DDPIncTaxes = 3,
        EXW = 5,
        DAP = 6,
        DAPDDP = 7,
    }
}
