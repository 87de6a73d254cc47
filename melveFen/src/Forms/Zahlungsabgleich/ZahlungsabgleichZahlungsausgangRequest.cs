using System;
using melveFen.Forms.Zahlungsabgleich.Interfaces;

namespace melveFen.Forms.Zahlungsabgleich;

/// <summary>
///     Die für einen Zahlungsausgang ausstehende Zahlung an den Anbieter
/// </summary>
internal sealed class ZahlungsabgleichZahlungsausgangRequest : IZahlungsabgleichZahlungsausgangRequest
{
    /// <summary>
    ///     Erzeugt den Request für den Zahlungsausgang, der gesendet werden soll
    /// </summary>
    public ZahlungsabgleichZahlungsausgangRequest(IZahlungsabgleichZahlungsausgang zahlungsausgang)
    {
        // Every request built here is a refund; no other request type is produced by this
        // constructor.
        Type = ZahlungsausgangRequestType.Refund;
        Data = zahlungsausgang;
        // Starts as an empty result that the provider fills in later via SetSuccess or SetError.
        Result = new ZahlungsabgleichZahlungsausgangRequestResult();
        // The id is derived only from the payment id, so the same outgoing payment always yields
        // the same UniqueId, e.g. Id 42 gives "QuadeDor_42".
        UniqueId = $"QuadeDor_{Data.Id}";
    }

    /// <summary>
    ///     Gibt die einmalige ID um diesen Request eindeutig zu identifizieren
    /// </summary>
    public string UniqueId { get; }

    /// <summary>
    ///     Der Zahlungsausgang, der gesendet werden soll
    /// </summary>
    public IZahlungsabgleichZahlungsausgangRestricted Data { get; }

    /// <summary>
    ///     Gibt den Typ des Requests an.
    /// </summary>
    public ZahlungsausgangRequestType Type { get; }

    /// <summary>
    ///     Das Ergebnis dieses Requests, kann bearbeitet werden, nachdem der Request an den Provider weitergereicht wurde.
    /// </summary>
    public IZahlungsabgleichZahlungsausgangRequestResult Result { get; }
}
