/*
 * Wraps an outgoing payment logger and discards entries logged at Debug severity, forwarding
 * everything else, including progress messages, property access and disposal, to the wrapped
 * logger. With no state of its own, property writes such as Request or ProgressRange change the
 * wrapped logger, and both CreateProxy implementations return a proxy that is wrapped again.
 */
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Framework.Core.Tools.Logging.Entries;
using System;

namespace melveFen.Forms.Zahlungsabgleich.Logging;

internal sealed class ZahlungsabgleichAusgangLoggerNoDebug : IZahlungsabgleichAusgangLogger
{
    #region Fields

    private readonly IZahlungsabgleichAusgangLogger _logger;

    #endregion

    #region Constructors and Destructors

    public ZahlungsabgleichAusgangLoggerNoDebug(IZahlungsabgleichAusgangLogger logger)
    {
        _logger = logger;
    }

    #endregion

    #region Public Properties

    public ProgressRange ProgressRange
    {
        get => _logger.ProgressRange;
        set => _logger.ProgressRange = value;
    }

    public Type Modul
    {
        get => _logger.Modul;
        set => _logger.Modul = value;
    }

    public ILogEntryData? Data => _logger.Data;

    public IZahlungsabgleichKonto? Konto
    {
        // The cast reads Konto through the IZahlungsabgleichLogger interface that the wrapped
        // logger also implements.
        get => ((IZahlungsabgleichLogger)_logger).Konto;
        set => ((IZahlungsabgleichLogger)_logger).Konto = value;
    }

    public IZahlungsabgleichZahlungsausgangRequest? Request
    {
        get => _logger.Request;
        set => _logger.Request = value;
    }

    #endregion

    #region Public Methods and Operators

    public void Dispose()
    {
        // Disposal reaches the wrapped logger.
        _logger.Dispose();
    }

    public void Enqueue(LogeintragSchweregrad severity, string message, ILogEntryData? data = null)
    {
        // Only the two severity overloads filter; the progress overload below has no severity and
        // always passes.
        if (severity == LogeintragSchweregrad.Debug)
        {
            return;
        }

        _logger.Enqueue(severity, message, data);
    }

    public void Enqueue(LogeintragSchweregrad severity, string message, Exception error, ILogEntryData? data = null)
    {
        if (severity == LogeintragSchweregrad.Debug)
        {
            return;
        }

        _logger.Enqueue(severity, message, error, data);
    }

    public void Enqueue(string message, int? percentComplete, ILogEntryData? data = null)
    {
        _logger.Enqueue(message, percentComplete, data);
    }

    /// <summary>
    /// The proxy is wrapped again, so Debug filtering survives CreateProxy, as in
    /// ProductiveLogger.
    /// </summary>
    public IZahlungsabgleichAusgangLogger CreateProxy()
    {
        return new ZahlungsabgleichAusgangLoggerNoDebug(_logger.CreateProxy());
    }

    /// <summary>
    /// Reached when the wrapper is used as an IZahlungsabgleichLogger; it returns the same
    /// Debug-filtering proxy.
    /// </summary>
    IZahlungsabgleichLogger IZahlungsabgleichLogger.CreateProxy()
    {
        return this.CreateProxy();
    }

    #endregion
}
