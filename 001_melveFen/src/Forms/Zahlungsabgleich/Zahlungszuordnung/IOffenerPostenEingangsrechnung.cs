using CYLATRO.Wawi.Delivery.Types;

namespace melveFen.Forms.Zahlungsabgleich.Zahlungszuordnung;

/// <summary>
/// An open item backed by an incoming invoice.
/// </summary>
internal interface IOffenerPostenEingangsrechnung : IOffenerPosten
{
    int EingangsrechnungId { get; }

    /// <summary>
    /// External document number, held normalized so comparisons do not depend on formatting.
    /// </summary>
    NormalizedString FremdbelegNr { get; }
}
