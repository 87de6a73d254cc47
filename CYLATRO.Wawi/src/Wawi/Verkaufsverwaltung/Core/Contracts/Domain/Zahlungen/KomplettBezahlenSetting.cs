/*
 * Carries an invoice key and a transaction id as two settable properties for
 * IKomplettBezahlenSetting; nothing is checked or derived.
 */
using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Zahlungen
{
    /// <inheritdoc cref="IKomplettBezahlenSetting" />
    public class KomplettBezahlenSetting : IKomplettBezahlenSetting
    {
        public RechnungKey RechnungKey { get; set; }

        public string TransaktionsId { get; set; }
    }
}
