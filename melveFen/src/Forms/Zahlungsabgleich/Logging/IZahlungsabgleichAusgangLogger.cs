/*
 * A logger for outgoing payments that also carries the current request. CreateProxy hides the base
 * version so that it returns this logger type.
 */
using melveFen.Forms.Zahlungsabgleich.Interfaces;

namespace melveFen.Forms.Zahlungsabgleich.Logging
{
    internal interface IZahlungsabgleichAusgangLogger : IZahlungsabgleichLogger
    {
        IZahlungsabgleichZahlungsausgangRequest? Request { get; set; }

        new IZahlungsabgleichAusgangLogger CreateProxy();
    }
}
