namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Rechnungskorrektur
{
    /// <summary>
    /// Why a credit note cannot be deleted; <see cref="None" /> when it can (or was).
    /// </summary>
    public enum RechnungskorrekturDeleteTyp
    {
        None = 0,
        IsNoDraft,
        ExternalInvoiceExists,
        ZahlungExists,
        Error
    }
}
