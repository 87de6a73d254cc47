/*
 * Shows the result of a check in one message window whose title or settings value comes from the
 * caller; GetWindowSettingsRechnungdetails supplies the value for invoice details.
 */
using System;
using System.Linq;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;
using CYLATRO.Wawi.Verkaufsverwaltung.Contracts.Validation;
using CYLATRO.Wawi.Verkaufsverwaltung.Core.Contracts.TransferObjects.Result;

namespace CYLATRO.Wawi.Verkaufsverwaltung.Validation
{
    /// <summary>
    /// Shows the errors and notices of a check in one message window, errors first, one line each.
    /// </summary>
    public class ValidationErrorsDialogService : IValidationErrorsDialogService
    {
        private readonly IMessageWindowService _messageWindowService;

        public ValidationErrorsDialogService(IMessageWindowService messageWindowService)
        {
            _messageWindowService = messageWindowService;
        }

        public void ShowErrors(IValidationResult validationResult, string windowSettings)
        {
            // Without a result there is nothing to show, so no window opens.
            if (!validationResult.HasResult)
            {
                return;
            }

            // The icon is Error as soon as any error exists and Warning when there are only
            // notices; errors and notices are joined into a single text.
            _messageWindowService.ShowMessage(string.Join(Environment.NewLine, validationResult.Errors.Concat(validationResult.Hinweise)), windowSettings,
                MessageBoxButton.OK, validationResult.HasError ? MessageBoxIcon.Error : MessageBoxIcon.Warning, false);
        }

        public string GetWindowSettingsRechnungdetails() => "Rechnungsdetails";
    }
}
