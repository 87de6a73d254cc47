/*
 * Extends IOffenerPosten with a single read-only integer RechnungId.
 */
namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung;

internal interface IOffenerPostenRechnung : IOffenerPosten
{
    int RechnungId { get; }
}
