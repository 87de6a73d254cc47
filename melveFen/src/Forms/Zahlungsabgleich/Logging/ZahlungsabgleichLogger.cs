/*
 * Shared base for the payment loggers that stamps each entry with the logger's account before
 * LoggerBase handles it, and lets each subclass return its own type from CreateProxy.
 */
using melveFen.Forms.Zahlungsabgleich.Interfaces;
using melveFen.Forms.Zahlungsabgleich.Logging.Entries;
using CYLATRO.Framework.Core.Tools.Logging;

namespace melveFen.Forms.Zahlungsabgleich.Logging;

internal abstract class ZahlungsabgleichLogger<TLogger, TLogEntry> : LoggerBase<TLogEntry>, IZahlungsabgleichLogger
    where TLogger : IZahlungsabgleichLogger
    where TLogEntry : ZahlungLogEntry
{
    public abstract TLogger CreateProxy();

    #region Constructors and Destructors

    protected ZahlungsabgleichLogger(IEnumerable<ILogTarget<TLogEntry>> targets)
        : base(targets)
    {
    }

    protected ZahlungsabgleichLogger(ILogTarget<TLogEntry> target)
        : base(target)
    {
    }

    #endregion

    #region Public Properties

    public IZahlungsabgleichKonto? Konto { get; set; }

    #endregion

    #region Public Methods and Operators

    protected override void Enqueue(TLogEntry entry)
    {
        // An entry with its own account keeps it.
        if (entry.Konto == null)
        {
            entry.Konto = this.Konto;
        }

        base.Enqueue(entry);
    }

    /// <summary>
    /// The constraint TLogger : IZahlungsabgleichLogger lets the typed proxy be returned through
    /// the interface.
    /// </summary>
    IZahlungsabgleichLogger IZahlungsabgleichLogger.CreateProxy()
    {
        return this.CreateProxy();
    }

    #endregion
}
