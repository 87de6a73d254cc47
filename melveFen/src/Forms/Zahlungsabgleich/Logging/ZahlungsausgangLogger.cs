/*
 * Builds payment-outflow log entries from severity, message, exception or progress calls and
 * stamps each with this logger's current Zahlungsausgang before passing it to the base logger.
 * CreateProxy makes a new logger whose only target is this one; it starts with the same
 * Zahlungsausgang, but its property can then be reassigned without changing this logger's.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using melveFen.Forms.Zahlungsabgleich.Logging.Entries;
using lormeDor;
using lanvaFen.Logging;

namespace melveFen.Forms.Zahlungsabgleich.Logging
{
    internal class ZahlungsausgangLogger : ZahlungsabgleichLogger<ZahlungsausgangLogger, ZahlungsausgangLogEntry>,
                                           IZahlungsausgangLogger
    {
        public ZahlungsausgangLogger(IEnumerable<ILogTarget<ZahlungsausgangLogEntry>> targets) : base(targets)
        {
        }

        public ZahlungsausgangLogger(ILogTarget<ZahlungsausgangLogEntry> target) : base(target)
        {
            // When the single target is itself a ZahlungsausgangLogger, its Zahlungsausgang is
            // copied so that a proxy stamps entries the same way as its parent until its own value
            // is set.
            switch (target)
            {
                case ZahlungsausgangLogger zlgger:
                    Zahlungsausgang = zlgger.Zahlungsausgang;
                    break;
            }
        }

        /// <summary>
        /// Returns the first target that implements IProgress, or null if none does; it is
        /// evaluated on each access.
        /// </summary>
        public IProgress Progress => Targets.OfType<IProgress>().FirstOrDefault();

        public melveFen.Forms.Zahlungsabgleich.Zahlungsverwaltung.Zahlungsausgangsliste.ZahlungsausgangViewModel Zahlungsausgang { get; set; }

        public override void Enqueue(LogeintragSchweregrad severity, string message, lanvaFen.Logging.Entries.ILogEntryData data)
        {
            Enqueue(new ZahlungsausgangLogEntry(severity, message, data));
        }

        public override void Enqueue(LogeintragSchweregrad severity, string message, Exception error,
            lanvaFen.Logging.Entries.ILogEntryData data)
        {
            Enqueue(new ZahlungsausgangLogEntry(severity, message, error, data));
        }

        public override void Enqueue(string message, int? percentComplete, lanvaFen.Logging.Entries.ILogEntryData data)
        {
            // Progress messages are always logged at Hinweis severity.
            Enqueue(new ZahlungsausgangLogEntry(LogeintragSchweregrad.Hinweis, message, percentComplete, data));
        }

        IZahlungsausgangLogger IZahlungsausgangLogger.CreateProxy()
        {
            return CreateProxy();
        }

        public override ZahlungsausgangLogger CreateProxy()
        {
            // The new logger has this instance as its only target and copies its current
            // Zahlungsausgang in the constructor above.
            return new ZahlungsausgangLogger(this);
        }

        protected override void Enqueue(ZahlungsausgangLogEntry entry)
        {
            // An entry's own Zahlungsausgang takes precedence; only a null one is filled, and it
            // stays null if this logger's property is also unset.
            if (entry.Zahlungsausgang == null)
            {
                entry.Zahlungsausgang = Zahlungsausgang;
            }
            base.Enqueue(entry);
        }
    }
}
