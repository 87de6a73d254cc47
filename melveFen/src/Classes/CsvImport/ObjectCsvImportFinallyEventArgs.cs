/*
 * Carries the outcome of an import run to Finally handlers: a success flag, a count and the
 * collected exceptions. ShowFinishMessageBox shows a success message when the exception array is
 * empty, otherwise a warning listing distinct messages.
 */
using System;
using System.Linq;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;

namespace melveFen.Classes.CsvImport
{
    public class ObjectCsvImportFinallyEventArgs: EventArgs
    {
        public bool Successful;
        public int Count;
        public Exception[] Exceptions;

        public void ShowFinishMessageBox(int exceptionAnzahl = 10)
        {
            // The message depends only on the exceptions, not on Successful.
            if (Exceptions.Length == 0)
            {
                DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage($"Alle Datensätze wurden erfolgreich importiert.");
            }
            else
            {
                // Messages are deduplicated by text. With 15 distinct messages and the default of
                // 10, the first 10 are shown followed by "...(Weitere 5 Fehler)".
                var exceptionMessages = Exceptions.Select(e => e.Message).GroupBy(s => s).Select(e => e.First()).ToArray();
                var exceptionAnzahlRest = exceptionMessages.Length;
                DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage($"Beim Import {(exceptionMessages.Length > 1 ? "sind" : "ist ein")} Fehler aufgetreten:{(exceptionMessages.Length > 1 ? "\n\n" : "")}{string.Join("\n", exceptionMessages.Take(exceptionAnzahl))}{(exceptionMessages.Length > exceptionAnzahl ? $"\n...(Weitere {exceptionAnzahlRest - exceptionAnzahl} Fehler)" : "")}", null, MessageBoxButton.OK, MessageBoxIcon.Warning, false);
            }
        }
    }
}
