/*
 * Appends the ToString text of each payment matching log entry to a list supplied by the caller,
 * who keeps owning and reading it. No entry is filtered, and Dispose does nothing.
 */
using System.Collections.Generic;
using CYLATRO.Framework.Core.Tools.Logging;
using melveFen.Forms.Zahlungsabgleich.Logging.Entries;

namespace melveFen.Forms.Zahlungsabgleich.Logging.Targets
{
    /// <summary>
    /// Gibt Logbucheinträge als Zeichenketten an einem <see cref="List{T}"/> aus.
    /// </summary>
    internal sealed class ZahlungsabgleichStringLogTarget : ILogTarget<ZahlungsabgleichLogEntry>
    {
        private readonly IList<string> _content;

        public ZahlungsabgleichStringLogTarget(IList<string> content)
        {
            _content = content;
        }

        public void Dispose()
        {
        }

        public void AddEntry(ZahlungsabgleichLogEntry entry)
        {
            // The text is produced once, when the entry arrives; later changes to the entry do not
            // reach the list.
            _content.Add(entry.ToString());
        }
    }
}
