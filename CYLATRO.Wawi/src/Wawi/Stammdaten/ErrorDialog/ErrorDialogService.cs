/*
 * Folds the dialog's parts into one text and shows it through the message window service with an
 * OK button only. It returns a completed task once the ShowMessage call is done.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using CYLATRO.Wawi.Stammdaten.Contracts.ErrorDialog;

namespace CYLATRO.Wawi.Stammdaten.ErrorDialog
{
    /// <summary>
    /// Shows the heading, the message and one line per error in a message window.
    /// </summary>
    public class ErrorDialogService : IErrorDialogService
    {
        private readonly IMessageWindowService _messageWindowService;

        public ErrorDialogService(IMessageWindowService messageWindowService)
        {
            _messageWindowService = messageWindowService;
        }

        public Task OpenErrorDialogAsync(string title, IEnumerable<string> errorMessages, string message, string header, MessageBoxIcon icon, CancellationToken cancellationToken = default)
        {
            // Header, message and errors each get their own line, and null errorMessages count as
            // an empty list. For example, header "H", message "M" and errors {"A","B"} give four
            // lines, while with no errors the text ends in a line break.
            string text = header + Environment.NewLine + message + Environment.NewLine + string.Join(Environment.NewLine, errorMessages ?? new string[0]);
            _messageWindowService.ShowMessage(text, title, MessageBoxButton.OK, icon, false);
            return Task.CompletedTask;
        }
    }
}
