/*
 * Log entry for outgoing payment runs that passes its four constructors straight to
 * ZahlungLogEntry and adds the Request the entry belongs to; ZahlungsausgangSqlLogTarget is typed
 * to it.
 */
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Framework.Core.Tools.Logging.Entries;
using melveFen.Forms.Zahlungsabgleich.Interfaces;

namespace melveFen.Forms.Zahlungsabgleich.Logging.Entries
{
    /// <summary>
    /// Log-Eintrag eines Zahlungsausgangs.
    /// </summary>
    internal class ZahlungsausgangLogEntry : ZahlungLogEntry
    {
        /// <summary>
        /// No constructor sets Request, so it stays null until the caller assigns it; the inherited
        /// ToString does not include it.
        /// </summary>
        public ZahlungsausgangLogEntry(LogeintragSchweregrad severity, string message, ILogEntryData data) : base(severity, message, data)
        {
        }

        public ZahlungsausgangLogEntry(LogeintragSchweregrad severity, int? percentComplete, ILogEntryData data) : base(severity, percentComplete, data)
        {
        }

        public ZahlungsausgangLogEntry(LogeintragSchweregrad severity, string message, System.Exception error, ILogEntryData data) : base(severity, message, error, data)
        {
        }

        public ZahlungsausgangLogEntry(LogeintragSchweregrad severity, string message, int? percentComplete, ILogEntryData data) : base(severity, message, percentComplete, data)
        {
        }

        /// <summary>
        /// Zugehörige Anfrage des Zahlungsausgangs.
        /// </summary>
        public IZahlungsabgleichZahlungsausgangRequest Request { get; set; }
    }
}
