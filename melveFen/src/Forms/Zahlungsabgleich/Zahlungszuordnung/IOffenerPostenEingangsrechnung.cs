/*
 * Extends IOffenerPosten with an EingangsrechnungId and a FremdbelegNr held as a NormalizedString.
 */
using CYLATRO.Wawi.Delivery.Types;
using melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung.Services;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung;

internal interface IOffenerPostenEingangsrechnung : IOffenerPosten
{
    int EingangsrechnungId { get; }

    NormalizedString FremdbelegNr { get; }
}
