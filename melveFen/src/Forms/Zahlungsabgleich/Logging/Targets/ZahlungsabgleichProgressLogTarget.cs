/*
 * Keeps the latest status text and percentage from incoming log entries so a progress display can
 * read them through IProgress. It starts with an initialization text from the resources and
 * overwrites each value only when an entry supplies one, so an entry with only a message leaves
 * the percentage unchanged and vice versa.
 */
using System;
using CYLATRO.Shared;
using CYLATRO.Framework.Core.Tools.Logging;
using melveFen.Forms.Zahlungsabgleich.Logging.Entries;
using melveFen.Forms.Zahlungsabgleich.Resources;

namespace melveFen.Forms.Zahlungsabgleich.Logging.Targets
{
    /// <summary>
    /// Stellt Fortschrittsinformationen dar.
    /// </summary>
    internal sealed class ZahlungsabgleichProgressLogTarget : IProgress, ILogTarget<ZahlungLogEntry>
    {
        public ZahlungsabgleichProgressLogTarget()
        {
            this.StatusMessage = ZahlungResources.ZahlungsabgleichProgressLogTarget_ZahlungsabgleichProgressLogTarget_Initialisierung;
        }
        public int PercentComplete { get; private set; }

        public string StatusMessage { get; private set; }

        public void Dispose()
        {
        }

        public void AddEntry(ZahlungLogEntry entry)
        {
            // Null entries are ignored without changing either value.
            if (entry != null)
            {
                if (!string.IsNullOrEmpty(entry.Message))
                {
                    StatusMessage = entry.Message;
                }
                 // The percentage is taken as given, with no clamping to the range 0 to 100.
                 if (entry.PercentComplete.HasValue)
                {
                    PercentComplete = entry.PercentComplete.Value;
                }
            }
        }
    }
}
