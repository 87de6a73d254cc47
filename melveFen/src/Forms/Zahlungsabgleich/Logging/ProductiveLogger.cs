/*
 * Wraps another reconciliation logger and drops every entry logged with Debug severity, while
 * passing all other entries, progress messages, property reads and writes, and disposal straight
 * to the wrapped logger. It holds no state of its own, so setting ProgressRange, Modul or Konto on
 * the wrapper changes the wrapped logger.
 */
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Framework.Core.Tools.Logging.Entries;
using System;

namespace melveFen.Forms.Zahlungsabgleich.Logging;

internal sealed class ProductiveLogger : IZahlungsabgleichLogger
{
    #region Fields

    private readonly IZahlungsabgleichLogger _logger;

    #endregion

    #region Constructors and Destructors

    public ProductiveLogger(IZahlungsabgleichLogger logger)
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

    /// <summary>
    /// Disposal is forwarded, so disposing the wrapper also disposes the wrapped logger.
    /// </summary>
    public void Dispose()
    {
        _logger.Dispose();
    }

    public void Enqueue(LogeintragSchweregrad severity, string message, ILogEntryData? data = null)
    {
        // Debug entries end here; every other severity reaches the wrapped logger unchanged.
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
    /// No severity is given here, so progress messages always pass even though Debug entries are
    /// dropped.
    /// </summary>
    public void Enqueue(string message, int? percentComplete, ILogEntryData? data = null)
    {
        _logger.Enqueue(message, percentComplete, data);
    }

    /// <summary>
    /// Returns the inner logger's proxy inside this wrapper, so Debug entries are dropped there
    /// as well.
    /// </summary>
    public IZahlungsabgleichLogger CreateProxy()
    {
        return new ProductiveLogger(_logger.CreateProxy());
    }

    #endregion
}
