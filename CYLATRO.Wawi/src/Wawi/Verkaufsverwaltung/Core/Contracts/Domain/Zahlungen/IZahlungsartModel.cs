using CYLATRO.Data.Contracts.Keys;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.Domain.Zahlungen
{
    /// <summary>
    /// The payment method of a payment as it is saved with it.
    /// </summary>
    public interface IZahlungsartModel
    {
        ZahlungsartKey ZahlungsartKey { get; set; }

        /// <summary>The payment method's name saved with the payment (tZahlung.cName).</summary>
        string ZahlungsartName { get; set; }
    }
}
