/*
 * Pairs a payment method's key with its name; the key can be null while a name is set.
 */
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Zahlungen;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Domain.Zahlungen
{
    /// <inheritdoc cref="IZahlungsartModel"/>
    public class ZahlungsartModel : IZahlungsartModel
    {
        public ZahlungsartKey ZahlungsartKey { get; set; }

        public string ZahlungsartName { get; set; }
    }
}
