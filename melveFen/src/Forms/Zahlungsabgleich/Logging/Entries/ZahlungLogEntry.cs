using System.Text;
using CYLATRO.Framework.Core.Tools.Linq;
using CYLATRO.Framework.Core.Tools.Logging;
using CYLATRO.Framework.Core.Tools.Logging.Entries;
using melveFen.Forms.Zahlungsabgleich.Interfaces;

namespace melveFen.Forms.Zahlungsabgleich.Logging.Entries
{
    /// <summary>
    /// Gemeinsame Basis der Log-Einträge des Zahlungsabgleichs.
    /// </summary>
    internal class ZahlungLogEntry : LogEntryBase
    {
        /// <summary>
        /// Erstellt einen neuen Log-Eintrag mit der angegebenen Fehlermeldung.
        /// <remarks>Attention: If you use this constructor also set a meaningful percentComplete
        /// to give users the progress they expect. The default -1 causes an indeterminate progress display. </remarks>
        /// </summary>
        /// <param name="severity">Schweregrad des Fehlers.</param>
        /// <param name="message">Fehlermeldung für den Benutzer.</param>
        /// <param name="data">Weitere Benutzerdaten.</param>
        public ZahlungLogEntry(LogeintragSchweregrad severity, string message, ILogEntryData data) : base(severity, message, data)
        {
        }

        /// <summary>
        /// Erstellt einen neuen Log-Eintrag mit Fortschrittsinformationen.
        /// </summary>
        /// <param name="severity">Schweregrad des Fehlers.</param>
        /// <param name="percentComplete">Prozentsatz der abgeschossenen Arbeit.</param>
        /// <param name="data">Weitere Benutzerdaten.</param>
        public ZahlungLogEntry(LogeintragSchweregrad severity, int? percentComplete, ILogEntryData data) : base(severity, percentComplete, data)
        {
        }

        /// <summary>
        /// Erstellt einen neuen Log-Eintrag mit dem angegebenen Fehlerhinweis.
        /// <remarks>Attention: If you use this constructor also set a meaningful percentComplete
        /// to give users the progress they expect. The default -1 causes an indeterminate progress display. </remarks>
        /// </summary>
        /// <param name="severity">Schweregrad des Fehlers.</param>
        /// <param name="message">Text zur Identifikation des Fehlers.</param>
        /// <param name="error">Zugehöriges Ausnahme-Objekt.</param>
        /// <param name="data">Weitere Benutzerdaten.</param>
        public ZahlungLogEntry(LogeintragSchweregrad severity, string message, System.Exception error, ILogEntryData data) : base(severity, message, error, data)
        {
        }

        /// <summary>
        /// Erstellt einen neuen Log-Eintrag mit der angegebenen Fehlermeldung sowie Fortschrittsinformationen.
        /// </summary>
        /// <param name="severity">Schweregrad des Fehlers.</param>
        /// <param name="message">Fehlermeldung für den Benutzer.</param>
        /// <param name="percentComplete">Prozentsatz der abgeschossenen Arbeit.</param>
        /// <param name="data">Weitere Benutzerdaten.</param>
        public ZahlungLogEntry(LogeintragSchweregrad severity, string message, int? percentComplete, ILogEntryData data) : base(severity, message, percentComplete, data)
        {
        }

        /// <summary>
        /// Zahlungsabgleichkonto 
        /// </summary>
        public IZahlungsabgleichKonto Konto { get; set; }

        /// <summary>
        /// Erstellt eine Zeichenkette zur Anzeige des Objekts.
        /// </summary>
        /// <returns>Zeichenketten-Repräsentation des Objekts.</returns>
        public override string ToString()
        {
            // Format: "[Modul] Konto Message [NN%] - errors", with each part left out when it is
            // null.
            var builder = new StringBuilder();
            if (this.Modul is not null)
            {
                // The module name in brackets comes first so entries from different modules can be
                // told apart in one list.
                builder.Append('[');
                builder.Append(this.Modul.Name);
                builder.Append(']');
                builder.Append(' ');
            }

            if (this.Konto is not null)
            {
                builder.Append(this.Konto.Anzeigename);
                builder.Append(' ');
            }

            // The message is trimmed so that leading or trailing whitespace does not double the
            // separating blanks.
            if (this.Message is not null)
            {
                builder.Append(this.Message.Trim());
            }

            if (this.PercentComplete.HasValue)
            {
                // The blank before the percentage is written only if a message came before it.
                // Without a message the output starts directly with "[".
                if (this.Message is not null)
                {
                    builder.Append(' ');
                }
                // Example: a message "Lade Umsätze" with 40 percent gives "Lade Umsätze [40%]".
                builder.Append('[');
                builder.Append(this.PercentComplete);
                builder.Append("%]");
            }

            if (this.Error is not null)
            {
                // The " - " separator is written only if a message or a percentage was written
                // before it, so an entry with only an error starts with the error text.
                if (this.Message is not null || this.PercentComplete.HasValue)
                {
                    builder.Append(" - ");
                }
                // GetAllMessages is expected to combine the messages of the exception and its
                // inner exceptions into one string.
                builder.Append(this.Error.GetAllMessages());
            }

            return builder.ToString();
        }
    }
}
