namespace prireTec.classes.Models.Shipping.Enum.DhlExpressGws
{
    /// <summary>
    /// Die Lieferbedingung (Incoterm) von DHL Express (GWS), wie bei der Versandart gespeichert. Die Nummern sind die der
    /// Auswahl in den Einstellungen der Versandart.
    /// </summary>
    public enum DhlExpressGwsPaymentInfo
    {
        CFR = 0,
        CIF = 1,
        CIP = 2,
        CPT = 3,
        DAF = 4,
        DDP = 5,
        DDU = 6,
        DAP = 7,
        DEQ = 8,
        DES = 9,
        EXW = 10,
        FAS = 11,
        FCA = 12,
        FOB = 13,
    }
}
