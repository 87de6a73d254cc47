/*
 * A disposable Zahlungsabgleich logger that holds the ZahlungsausgangViewModel it belongs to and
 * can create a proxy of itself.
 */
using melveFen.Forms.Zahlungsabgleich.Zahlungsverwaltung.Zahlungsausgangsliste;
using lanvaFen.Logging;
using System;

namespace melveFen.Forms.Zahlungsabgleich.Logging
{
    internal interface IZahlungsausgangLogger : IZahlungsabgleichLogger, ILogger, IDisposable
    {
        ZahlungsausgangViewModel Zahlungsausgang { get; set; }
        IZahlungsausgangLogger CreateProxy();
    }
}
