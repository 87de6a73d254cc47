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
    }
}
