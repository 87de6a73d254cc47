/*
 * Concrete log entry for payment matching runs that adds no members to ZahlungLogEntry, giving the
 * log targets a distinct type to accept. Each of the four constructors passes its arguments
 * unchanged to the base constructor with the same signature.
 */
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Framework.Core.Tools.Logging.Entries;

namespace melveFen.Forms.Zahlungsabgleich.Logging.Entries
{
    /// <summary>
    /// Log-Eintrag des Zahlungsabgleichs.
    /// </summary>
    internal class ZahlungsabgleichLogEntry : ZahlungLogEntry
    {
        public ZahlungsabgleichLogEntry(LogeintragSchweregrad severity, string message, ILogEntryData data) : base(severity, message, data)
        {
        }

        public ZahlungsabgleichLogEntry(LogeintragSchweregrad severity, int? percentComplete, ILogEntryData data) : base(severity, percentComplete, data)
        {
        }

        public ZahlungsabgleichLogEntry(LogeintragSchweregrad severity, string message, System.Exception error, ILogEntryData data) : base(severity, message, error, data)
        {
        }

        /// <summary>
        /// The SQL and string targets of payment matching are typed to this entry, so entries of
        /// the sibling outgoing-payment type never reach them.
        /// </summary>
        public ZahlungsabgleichLogEntry(LogeintragSchweregrad severity, string message, int? percentComplete, ILogEntryData data) : base(severity, message, percentComplete, data)
        {
        }
    }
}
