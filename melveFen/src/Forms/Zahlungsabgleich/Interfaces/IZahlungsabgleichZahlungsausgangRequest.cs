/*
 * An outgoing payment request that bundles the restricted payment data, a unique id, a request
 * type and its result holder.
 */
namespace melveFen.Forms.Zahlungsabgleich.Interfaces
{
    public interface IZahlungsabgleichZahlungsausgangRequest
    {
        IZahlungsabgleichZahlungsausgangRestricted Data { get; }
        string UniqueId { get; }

        ZahlungsausgangRequestType Type { get; }

        IZahlungsabgleichZahlungsausgangRequestResult Result { get; }
    }
}
