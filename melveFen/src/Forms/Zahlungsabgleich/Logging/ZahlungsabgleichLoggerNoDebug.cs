/*
 * Wraps a reconciliation logger and discards entries logged at Debug severity, forwarding
 * everything else, including progress messages, property access and disposal, to the wrapped
 * logger. It keeps no state, so setting ProgressRange, Modul or Konto on the wrapper changes the
 * wrapped logger.
 */
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Framework.Core.Tools.Logging.Entries;
using System;

namespace melveFen.Forms.Zahlungsabgleich.Logging;

internal sealed class ZahlungsabgleichLoggerNoDebug : IZahlungsabgleichLogger
{
    #region Fields

    private readonly IZahlungsabgleichLogger _logger;

    #endregion

    #region Constructors and Destructors

    public ZahlungsabgleichLoggerNoDebug(IZahlungsabgleichLogger logger)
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
        get => _logger.Konto;
        set => _logger.Konto = value;
    }

    #endregion

    #region Public Methods and Operators

    public void Dispose()
    {
        _logger.Dispose();
    }

    public void Enqueue(LogeintragSchweregrad severity, string message, ILogEntryData? data = null)
    {
        // Both severity overloads return early for Debug; every other severity reaches the wrapped
        // logger.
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

    /// <summary>
    /// Progress has no severity argument and is never filtered.
    /// </summary>
    public void Enqueue(string message, int? percentComplete, ILogEntryData? data = null)
    {
        _logger.Enqueue(message, percentComplete, data);
    }

    /// <summary>
    /// The wrapped logger's proxy is wrapped again, so Debug stays filtered in every proxy taken
    /// from this logger.
    /// </summary>
    public IZahlungsabgleichLogger CreateProxy()
    {
        return new ZahlungsabgleichLoggerNoDebug(_logger.CreateProxy());
    }

    #endregion
}
