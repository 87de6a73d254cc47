/*
 * Turns invoice-creation errors into a single error window titled Rechnungen erstellen, with OK as
 * its only button.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using CYLATRO.Wawi.Verkaufsverwaltung.Contracts.ErrorMessage;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Rechnung;

namespace CYLATRO.Wawi.Verkaufsverwaltung.ErrorMessage
{
    /// <summary>
    /// Shows the errors of the orders that could not be invoiced in one message window, one line each.
    /// </summary>
    public class CreateRechnungErrorDialogService : ICreateRechnungErrorDialogService
    {
        private readonly IMessageWindowService _messageWindowService;

        public CreateRechnungErrorDialogService(IMessageWindowService messageWindowService)
        {
            _messageWindowService = messageWindowService;
        }

        public void ShowErrors(IEnumerable<IRechnungCreateError> errors)
        {
            // The messages are gathered first, which enumerates the errors once, so that an empty
            // error set opens no window at all.
            List<string> meldungen = errors.Select(error => error.Message).ToList();
            if (meldungen.Count == 0)
            {
                return;
            }

            _messageWindowService.ShowMessage(string.Join(Environment.NewLine, meldungen), "Rechnungen erstellen", MessageBoxButton.OK, MessageBoxIcon.Error, false);
        }
    }
}
