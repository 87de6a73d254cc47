namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Rechnung
{
    /// <summary>
    /// Why an invoice cannot be deleted; <see cref="None" /> when it can (or was).
    /// </summary>
    public enum RechnungDeleteTyp
    {
        None = 0,
        IsNoDraft,
        ExternalInvoiceExists,
        OrderPreventsChange,
        ZahlungExists,
        ZahlungToRechnungskorrekturExists,
        Error,
        NoRight,
        InvoiceCorrectionExists
    }
}
