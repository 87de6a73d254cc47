/*
 * Exposes ZahlungId, a decimal Zahlungsbetrag and a TransactionId string, all read-only.
 */
namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung;

internal interface IOffenerPostenZahlung
{
    public int ZahlungId { get; }

    public decimal Zahlungsbetrag { get; }

    public string TransactionId { get; }
}
