using System.Collections.Generic;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.Workflow;

namespace CYLATRO.Domain.Contracts.Services.Workflow
{
    /// <summary>
    /// Dieser Service stellt Funktionalitäten zur Verfügung, um mit Workflows zu interagieren.
    /// </summary>
    public interface IWorkflowService : IDomainService
    {
        /// <summary>
        /// Gibt alle Events zurück, die manuell getriggert werden können.
        /// </summary>
        /// <param name="workflowTrigger">Der WorkflowTrigger der zugehörigen Events.</param>
        /// <returns>Liste gefüllt mit den Events</returns>
        IEnumerable<WorkflowEventDto> GetManuelleEvents(WorkflowTrigger workflowTrigger);
    }

    /// <summary>
    /// Workflow Trigger werden verwendet um die Contexte zu übergeben, die zur Ausführung von Events im Workflow Angeboten werden.
    /// </summary>
    public enum WorkflowTrigger : int
    {
        /// <summary>
        /// Artikel
        /// </summary>
        Artikel = 1,
        /// <summary>
        /// WarenlagerAusgang
        /// </summary>
        WarenlagerAusgang = 2,
        /// <summary>
        /// Lieferantenbestellung
        /// </summary>
        Lieferantenbestellung = 3,
        /// <summary>
        /// Eingangsrechnung
        /// </summary>
        Eingangsrechnung = 4,
        /// <summary>
        /// Kunde
        /// </summary>
        Kunde = 5,
        /// <summary>
        /// Auftrag
        /// </summary>
        Auftrag = 6,
        /// <summary>
        /// Lieferschein
        /// </summary>
        Lieferschein = 7,
        /// <summary>
        /// Rechnung
        /// </summary>
        Rechnung = 8,
        /// <summary>
        /// Gutschrift
        /// </summary>
        Gutschrift = 9,
        /// <summary>
        /// Pickliste
        /// </summary>
        Pickliste = 10,
        /// <summary>
        /// WarenlagerEingang
        /// </summary>
        WarenlagerEingang = 11,
        /// <summary>
        /// Angebot
        /// </summary>
        Angebot = 12,
        /// <summary>
        /// Kategorie
        /// </summary>
        Kategorie = 13,
        /// <summary>
        /// RetourePosition
        /// </summary>
        RetourePosition = 14,
        /// <summary>
        /// Retoure
        /// </summary>
        Retoure = 15,
    }
}
