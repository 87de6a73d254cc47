// Stand-in: the dialog that edits a pick list, which no file holds; it names the pick list's orders and open positions.
using System;
using System.Linq;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using melveFen.Classes.Versand.Auslieferung;

namespace melveFen.Forms.Versand.Auslieferung
{
    /// <summary>
    /// Bearbeitet die Pickliste des Kontexts (in keiner Datei des ersten Commits; geschrieben aus dem Aufruf der Versandverwaltung).
    /// Der Dialog, in dem sie bearbeitet wird, steht in keiner Datei.
    /// </summary>
    public static class AuslieferungPicklisteBearbeitenController
    {
        public static void Run(AuslieferungPickenContext context)
        {
            // Stand-in: the dialog that edits a pick list is in no file; the pick list's orders and open positions are named.
            DiContainer.Instance.GetInstance<IMessageWindowService>().ShowMessage(
                "Pickliste " + context.Pickliste?.kPickliste + ": " + context.Auftraege.Count + " Aufträge, " + context.Positionen.Count + " Positionen."
                + Environment.NewLine + string.Join(", ", context.Auftraege.Select(auftrag => auftrag.cAuftragsNr)));
        }
    }
}
