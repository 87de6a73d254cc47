namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices.Builder.Zahlung.SaveZahlungBuilder
{
    /// <summary>
    /// How a payment put together by an <see cref="ICompleteZahlungBuilder"/> is saved
    /// (<see cref="ICompleteZahlungBuilder.WithSaveToDatabase"/>).
    /// </summary>
    public interface ISaveZahlungBuilder
    {
        /// <summary>Whether the payment is spread over the order's open documents.</summary>
        ISaveZahlungBuilder WithVerteilungAufOffeneVorgaenge(bool verteilen = true);

        /// <summary>The order's open value is not handed in: the save reads it from the order.</summary>
        ISaveZahlungBuilder WithoutSynchronisation();

        /// <summary>The order's open value before the payment, as the caller knows it, is handed in with the order.</summary>
        ISaveZahlungBuilder WithOffenerBetragSynchronisation(CYLATRO.Data.Contracts.Keys.VerkaufAuftragKey auftragKey, decimal offenerAuftragswert);

        /// <summary>Whether the workflows hear of the payment on its order.</summary>
        ISaveZahlungBuilder NotifyWorkflows(bool notify = true);

        /// <summary>Whether the customer gets the payment's confirmation mail.</summary>
        ISaveZahlungBuilder SendEmailZahlungsbestaetigung(bool senden);

        /// <summary>Builds the payment and saves it.</summary>
        ZahlungenActionResult BuildAndSave();
    }
}
