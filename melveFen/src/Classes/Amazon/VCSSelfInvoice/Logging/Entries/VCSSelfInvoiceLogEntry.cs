using System;
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Framework.Core.Tools.Logging.Entries;

namespace melveFen.Classes.Amazon.VCSSelfInvoice.Logging.Entries;

/// <summary>
/// Basisklasse für Logeinträge des VCS-Abgleichs.
/// </summary>
public class VCSSelfInvoiceLogEntry : LogEntryBase
{
    /// <summary>
    /// Initialisiert eine neue Instanz der <see cref="VCSSelfInvoiceLogEntry"/> Klasse.
    /// </summary>
    /// <param name="severity">Der Schweregrad des Fehlers.</param>
    /// <param name="message">Die Fehlermeldung.</param>
    // ReSharper disable once IntroduceOptionalParameters.Global
    public VCSSelfInvoiceLogEntry(LogeintragSchweregrad severity, string message, ILogEntryData data)
        : base(severity, message, data)
    {
    }

    /// <summary>
    /// Initialisiert eine neue Instanz der <see cref="VCSSelfInvoiceLogEntry"/> Klasse.
    /// </summary>
    /// <param name="severity">Der Schweregrad des Fehlers.</param>
    /// <param name="percentComplete">Der prozentuale Fortschritt des Protokolleintrags.</param>
    // ReSharper disable once IntroduceOptionalParameters.Global
    public VCSSelfInvoiceLogEntry(LogeintragSchweregrad severity, int? percentComplete, ILogEntryData data)
        : base(severity, percentComplete, data)
    {
    }

    /// <summary>
    /// Initialisiert eine neue Instanz der <see cref="VCSSelfInvoiceLogEntry"/> Klasse.
    /// </summary>
    /// <param name="severity">Der Schweregrad des Fehlers.</param>
    /// <param name="message">Die Fehlermeldung.</param>
    /// <param name="error">Die eigentliche Ausnahme, die die Protokollierung ausgelöst hat.</param>
    // ReSharper disable once IntroduceOptionalParameters.Global
    public VCSSelfInvoiceLogEntry(LogeintragSchweregrad severity, string message, Exception error, ILogEntryData data)
        : base(severity, message, error, data)
    {
    }

    /// <summary>
    /// Protokolleintrag erstellen
    /// </summary>
    /// <param name="severity">Schweregrad des Logeinträge</param>
    /// <param name="message">Message des Logeintrag</param>
    /// <param name="percentComplete">Status prozentual des Logeintrag</param>
    /// <param name="data">Zusätzliche Daten zum Logeintrag</param>
    public VCSSelfInvoiceLogEntry(LogeintragSchweregrad severity, string message, int? percentComplete, ILogEntryData data)
        : base(severity, message, percentComplete, data)
    {
    }

    /// <summary>
    /// Set by callers after construction; none of the constructors assign it, so it can be null.
    /// </summary>
    public ILoggingInfo LoggingInfo { get; set; }
}
