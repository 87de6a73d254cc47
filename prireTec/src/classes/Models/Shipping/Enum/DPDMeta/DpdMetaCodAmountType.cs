namespace prireTec.classes.Models.Shipping.Enum.DPDMeta
{
    /// <summary>
    /// Wie der Empfänger die Nachnahme von DPD (Meta-API) bezahlt, wie bei der Versandart gespeichert; die Auswahl in
    /// den Einstellungen listet die Werte in dieser Reihenfolge ab 0.
    /// </summary>
    public enum DpdMetaCodAmountType
    {
        Unknown = 0,
        CashPayment = 1,
        CheckPayment = 2,
        DebitCard = 3,
    }
}
