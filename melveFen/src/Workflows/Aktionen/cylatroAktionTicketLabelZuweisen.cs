/*
 * Adds or removes label links on a ticket as a workflow action, logging each change in German.
 * GetAssignedLabelPks loads the ticket's current label links, keeps them in a field and returns
 * their label numbers. AssigneLabels inserts links only for labels the ticket lacks. RemoveLabels
 * deletes matching links from that stored list.
 */
using System.Collections.Generic;
using System.Linq;
using melveFen.Workflows.Core;
using melveFen.Workflows.Core.Interfaces;
using melveFen.Workflows.Konfiguration;
using prireTec.classes.solsaTec;
using prireTec.classes.solsaTec.Ticketsystem;
using cyteVo;

namespace melveFen.Workflows.Aktionen
{
    [Configurator(ConfiguratorType = typeof(cylatroAktionLabelZuweisenKonfigurator<cylatroTicket>))]
    public class cylatroAktionTicketLabelZuweisen : cylatroAktionLabelZuweisenBase<cylatroTicket>
    {
        /// <summary>
        /// No ticket is rejected here: the method accepts any input without throwing.
        /// </summary>
        protected override void CheckInputObjectAnThrowIfIsInvalid(cylatroTicket input)
        {
        }
        /// <summary>
        /// Filled by GetAssignedLabelPks and reused by RemoveLabels, so RemoveLabels relies on that
        /// method having run first for the same ticket.
        /// </summary>
        private cylatroTicketlabelList _cylatroTicketlabelList;
        protected override List<int> GetAssignedLabelPks(cylatroTicket input)
        {
            // Each call replaces the stored list, so it always holds the links of the most
            // recently queried ticket.
            _cylatroTicketlabelList = cylatroTicketlabelList.FindByTicket(input.kTicket);

            return _cylatroTicketlabelList.Select(ticketLabel => ticketLabel.kLabel).ToList();
        }

        protected override void AssigneLabels(cylatroTicket input, List<int> assignedLabels, List<int> labelsToAdd, IWorkflowLogger logger)
        {
            // Only labels not already on the ticket are inserted, e.g. assigned {1,2} and
            // requested {2,3} adds just 3.
            var labelPks = labelsToAdd.Except(assignedLabels).ToList();

            // An empty difference, including an empty request, goes to the else branch and only
            // logs.
            if (labelPks.Any())
            {
                var ticketlabelList = new cylatroTicketlabelList();
                labelPks.ForEach(pk =>
                {
                    var newTicketLabel = new cylatroTicketlabel()
                    {
                        kLabel = pk,
                        kTicket = input.kTicket
                    };

                    ticketlabelList.Add(newTicketLabel);
                });
                // All new links are saved in one call before the log message is built from them.
                ticketlabelList.Save();
                var logMessage = string.Empty;
                // One new link gets the singular message; two or more are joined, e.g. labels 3
                // and 4 give "3, 4".
                if (ticketlabelList.Count == 1)
                {
                    logMessage = $"Das Label mit der internen Nummer {ticketlabelList.First().kLabel} wurde dem Ticket {input.cEindeutigeId} zugewiesen.";
                }
                else
                {
                    logMessage = $"Die Labels mit den internen Nummern {string.Join(", ", ticketlabelList.Select(label => label.kLabel))} wurden dem Ticket {input.cEindeutigeId} zugewiesen.";
                }
                // The entry is tied to the ticket and to this action's workflow and action keys.
                logger.Log(evneRellogBase.LogLevel.Info, logMessage, input, WorkflowAktion.kWorkflow, WorkflowAktion.kWorkflowAktion);
            }
            else
            {
                var logMessage = $"Ticket \"{input.cEindeutigeId}\" hat bereits die ausgewählten Labels.";
                logger.Log(evneRellogBase.LogLevel.Info, logMessage, input, WorkflowAktion.kWorkflow, WorkflowAktion.kWorkflowAktion);
            }
        }

        protected override void RemoveLabels(cylatroTicket input, List<int> assignedLabels, List<int> labelsToDelete, IWorkflowLogger logger)
        {

            // Only labels actually linked to the ticket can be removed; requested labels that are
            // not assigned are skipped without a log entry.
            var removableTicketLabels = _cylatroTicketlabelList.Where(ticketLabel => labelsToDelete.Contains(ticketLabel.kLabel));
            var removedTicketLabels = new cylatroTicketlabelList();
            // Copying the selected links into their own list makes deleteInDB act on those links
            // alone.
            removedTicketLabels.AddRange(removableTicketLabels);
            if (removedTicketLabels.Any())
            {
                removedTicketLabels.deleteInDB();
                var logMessage = string.Empty;
                // The singular or plural wording is chosen the same way as when labels are added.
                if (removedTicketLabels.Count == 1)
                {
                    logMessage = $"Das Label mit der internen Nummer {removedTicketLabels.First().kLabel} wurde aus dem Ticket {input.cEindeutigeId} entfernt.";
                }
                else
                {
                    logMessage = $"Die Labels mit den internen Nummern {string.Join(", ", removedTicketLabels.Select(label => label.kLabel))} wurden aus dem Ticket {input.cEindeutigeId} entfernt.";
                }

                // Unlike adding, nothing is logged when no requested label was linked.
                logger.Log(evneRellogBase.LogLevel.Info, logMessage, input, WorkflowAktion.kWorkflow, WorkflowAktion.kWorkflowAktion);
            }
        }
    }
}
