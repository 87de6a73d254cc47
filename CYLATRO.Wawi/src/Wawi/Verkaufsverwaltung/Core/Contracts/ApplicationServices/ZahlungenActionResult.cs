namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.ApplicationServices
{
    /// <summary>
    /// Whether a payment action of <see cref="IZahlungenActionService"/> succeeded.
    /// </summary>
    public sealed class ZahlungenActionResult
    {
        public ZahlungenActionResult(bool success)
        {
            Success = success;
        }

        public bool Success { get; }

        /// <summary>The payments saved, with their keys.</summary>
        public System.Collections.Generic.IList<Domain.Zahlungen.IVorgangsZahlungModel> SavedZahlungen { get; set; }

        /// <summary>Throws where the action failed, so that the work that needs the payment stops.</summary>
        public void ThrowOnError()
        {
            if (!Success)
            {
                throw new System.InvalidOperationException("Die Zahlung konnte nicht gespeichert werden.");
            }
        }
    }
}
