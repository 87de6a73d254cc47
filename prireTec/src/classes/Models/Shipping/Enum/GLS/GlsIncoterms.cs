namespace prireTec.classes.Models.Shipping.Enum.GLS
{
    /// <summary>
    /// Die Incoterms einer GLS-Sendung ins Ausland, wie bei der Versandart gespeichert. Die Nummern sind die der Auswahl in den Einstellungen der Versandart.
    /// </summary>
    public enum GlsIncoterms
    {
        None = 0,
        DDP = 10,
        DAP = 20,
        DDP_VAT_UNPAID = 30,
        DAP_CLEARED = 40,
        DDP_LOW_VALUE = 50,
        DDP_VAT_Registration_Scheme = 18,
    }
}
